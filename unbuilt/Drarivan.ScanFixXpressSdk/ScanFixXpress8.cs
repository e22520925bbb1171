/*
 * Reads an option count and each option's kind from the native layer for scanHandle, then fills
 * the Enhancements object's Results collection in option order. Some kinds get a results object
 * built in managed code with no native data. The others are filled by a native call that takes the
 * option index. Every native call reports failure by returning zero after writing details into an
 * ErrorInfo, which ErrorFactory turns into a thrown exception. Color detection and automatic
 * inverse text also receive a native item array, which is copied into the results object and then
 * destroyed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Layout;
namespace Drarivan.ScanFixXpressSdk
{
	/// <summary>
	/// Enhances captured image data by removing unwanted noise, rotating, resizing, cropping, and various other options.
	/// </summary>
	public partial class ScanFix : Component
	{
		// Executing option
		private void ApplyEnhancements(Enhancements i_Enhancements)
		{
			// One ErrorInfo serves the count call, every per-option kind call, and the
			// unknown-kind path, which writes its own Number and Message into it before throwing.
			ErrorInfo Err = new ErrorInfo();
			// Set by reference from the native count call. Results is cleared before that call, so
			// if the count is zero, or the count call fails, the collection is left empty.
			int OptionCount = 0;

			// Clear Results
			i_Enhancements.Results.Clear();

			// Extract Option Count
			if (NativeApi.ImageEnhancement_ExtractOptionCount(scanHandle, Err, ref OptionCount) == 0)
				throw ErrorFactory.BuildSXException(Err);

			// Execute each option and store the results
			for (int i = 0; i < OptionCount; i++)
			{
				// This starting value only satisfies the ref argument; a successful native call
				// overwrites it with the kind stored at index i.
				EnhancementKind _control = EnhancementKind.AutoBinarize;
				// Get the ControlFunction
				if (NativeApi.ImageEnhancement_ExtractNextOption(scanHandle, Err, i, ref _control) == 0)
					throw ErrorFactory.BuildSXException(Err);

				// Each case adds exactly one entry, so the position of an entry in Results equals
				// its option index i. Cases that pass i let the native side read that option's own
				// output, while the rest add a default results object.
				switch (_control)
				{
					// No native call here; CreateAutoBinarizeResults returns a fresh
					// AutoBinarizeResults.
					case EnhancementKind.AutoBinarize:
						int tmp = i_Enhancements.Results.Add(this.CreateAutoBinarizeResults());
						break;
					case EnhancementKind.Binarize:
						i_Enhancements.Results.Add(this.CreateBinarizeResults());
						break;
					case EnhancementKind.CorrectInverseText:
						// The index i is passed through so the native layer fills results for this
						// particular option, not the first of its kind.
						int tmp2 = i_Enhancements.Results.Add(this.GetInverseTextResults(i));
						break;
					case EnhancementKind.CorrectNegativePage:
						int tmp3 = i_Enhancements.Results.Add(this.GetNegativeCorrectionResults(i));
						break;
					case EnhancementKind.Deskew:
						int tmp4 = i_Enhancements.Results.Add(this.ReadDeskewResults(i));
						break;
					case EnhancementKind.Despeckle:
						// Despeckle and AutoDespeckle call different readers, GetDespeckleResults
						// and ReadDespeckleResults, both given the index i.
						int tmp5 = i_Enhancements.Results.Add(this.GetDespeckleResults(i));
						break;
					case EnhancementKind.DetectBlankPage:
						int tmp6 = i_Enhancements.Results.Add(this.GetBlankPageDetectResults(i));
						break;
					case EnhancementKind.DetectBlankRectangle:
						i_Enhancements.Results.Add(this.GetBlankRectangleDetectResults(i));
						break;
					case EnhancementKind.Dilate:
						int tmp15 = i_Enhancements.Results.Add(this.CreateDilateResults());
						break;
					case EnhancementKind.Erode:
						int tmp16 = i_Enhancements.Results.Add(this.CreateErodeResults());
						break;
					case EnhancementKind.Flip:
						int tmp17 = i_Enhancements.Results.Add(this.CreateFlipResults());
						break;
					case EnhancementKind.GetRectangle:
						int tmp18 = i_Enhancements.Results.Add(this.CreateGetRectangleResults());
						break;
					case EnhancementKind.Miror:
						int tmp19 = i_Enhancements.Results.Add(this.CreateMirrorResults());
						break;
					case EnhancementKind.Negate:
						i_Enhancements.Results.Add(this.CreateNegateResults());
						break;
					case EnhancementKind.RemoveBlobs:
						int tmp20 = i_Enhancements.Results.Add(this.GetBlobRemovalResults(i));
						break;
					case EnhancementKind.RemoveBorder:
						i_Enhancements.Results.Add(this.GetBorderRemovalResults(i));
						break;
					case EnhancementKind.RemoveCombs:
						int tmp21 = i_Enhancements.Results.Add(this.GetCombRemovalResults(i));
						break;
					case EnhancementKind.RemoveDotShading:
						int tmp22 = i_Enhancements.Results.Add(this.GetDotShadingRemovalResults(i));
						break;
					case EnhancementKind.RemoveLines:
						int tmp23 = i_Enhancements.Results.Add(this.GetLineRemovalResults(i));
						break;
					case EnhancementKind.Rescale:
						int tmp24 = i_Enhancements.Results.Add(this.CreateRescaleResults());
						break;
					case EnhancementKind.Rotate:
						int tmp25 = i_Enhancements.Results.Add(this.CreateRotateResults());
						break;
					case EnhancementKind.Shear:
						i_Enhancements.Results.Add(this.CreateShearResults());
						break;
					case EnhancementKind.SmoothObjects:
						int tmp26 = i_Enhancements.Results.Add(this.CreateSmoothObjectsResults());
						break;
					case EnhancementKind.SmoothZoom:
						int tmp27 = i_Enhancements.Results.Add(this.CreateSmoothZoomResults());
						break;
					case EnhancementKind.RegisterImage:
						// Registration results are read from native code for option i, like the
						// other index-taking cases.
						int tmp28 = i_Enhancements.Results.Add(this.GetImageRegistrationResults(i));
						break;
					case EnhancementKind.ImageDetergent:
						int tmp29 = i_Enhancements.Results.Add(this.CreateImageDetergentResults());
						break;
					case EnhancementKind.DetectColor:
						// Color detection results include a native item array, which
						// GetDetectColorResults copies and releases before this Add runs.
						int tmp30 = i_Enhancements.Results.Add(this.GetDetectColorResults(i));
						break;
					case EnhancementKind.ColorDrop:
						i_Enhancements.Results.Add(this.CreateColorDropResults());
						break;
					case EnhancementKind.VirtualBulb:
						int tmp31 = i_Enhancements.Results.Add(this.CreateVirtualBulbResults());
						break;
					case EnhancementKind.AdjustContrast:
						// AdjustContrast reads recorded data for option i, while
						// AutoAdjustContrast below adds a default object with no native call.
						int tmp32 = i_Enhancements.Results.Add(this.GetBrightnessContrastResults(i));
						break;
					case EnhancementKind.AutoAdjustContrast:
						int tmp33 = i_Enhancements.Results.Add(this.CreateAutoBrightnessContrastResults());
						break;
					case EnhancementKind.Filter:
						int tmp34 = i_Enhancements.Results.Add(this.CreateFilterResults());
						break;
					case EnhancementKind.AutoRotate:
						int tmp35 = i_Enhancements.Results.Add(this.GetAutoRotateResults(i));
						break;
					case EnhancementKind.AutoCorrectInverseText:
						int tmp36 = i_Enhancements.Results.Add(this.GetAutoInverseTextResults(i));
						break;
					case EnhancementKind.AutoRemoveHolePunch:
						i_Enhancements.Results.Add(this.ReadHolePunchResults(i));
						break;
					case EnhancementKind.AutoDespeckle:
						int tmp37 = i_Enhancements.Results.Add(this.ReadDespeckleResults(i));
						break;
					case EnhancementKind.AutoSmoothBackground:
						int tmp38 = i_Enhancements.Results.Add(this.CreateSmoothBackgroundResults());
						break;
					case EnhancementKind.PerspectiveAdjust:
						int tmp39 = i_Enhancements.Results.Add(this.GetPerspectiveAdjustResults(i));
						break;
					default:
						{
							// Any kind without a case ends the whole loop with an exception, so
							// entries already added for earlier indices stay in Results and later
							// options are not read.
							Err.Number = 14002;
							Err.Message = ErrorMessages.GetMessage(2456);
							throw ErrorFactory.BuildSXException(Err);
						}

				}
			}
		}

		// Auto binarize execution
		private AutoBinarizeResults CreateAutoBinarizeResults()
		{
			// Results Of Operation
			AutoBinarizeResults ret = new AutoBinarizeResults();
			// Returned with default contents, because no native data is read for this kind.
			return ret;
		}

		// Binarize execution
		private BinarizeResults CreateBinarizeResults()
		{
			// Results Of Operation
			BinarizeResults ret = new BinarizeResults();
			return ret;
		}

		// Inverse Text execution
		private InverseTextResults GetInverseTextResults(int i_OptionIndex)
		{
			ErrorInfo Err = new ErrorInfo();
			InverseTextResults ret = new InverseTextResults();

			// The native call fills ret in place for option i_OptionIndex. A zero return means
			// failure, and Err then holds the details used to build the exception.
			if (NativeApi.ImageEnhancement_InverseText(scanHandle, ret, Err, i_OptionIndex) == 0)
				throw ErrorFactory.BuildSXException(Err);

			return ret;
		}

		// Negative correction execution
		private NegativeCorrectionResults GetNegativeCorrectionResults(int i_OptionIndex)
		{
			ErrorInfo Err = new ErrorInfo();
			NegativeCorrectionResults ret = new NegativeCorrectionResults();

			// The same fill-then-check pattern as the inverse text reader: ret is only returned
			// after a nonzero native result.
			if (NativeApi.ImageEnhancement_NegativeCorrect(scanHandle, ret, Err, i_OptionIndex) == 0)
				throw ErrorFactory.BuildSXException(Err);

			return ret;
		}

		// Despekle exec
		private DespeckleResults GetDespeckleResults(int i_OptionIndex)
		{
			ErrorInfo Err = new ErrorInfo();
			DespeckleResults ret = new DespeckleResults();

			// The option index selects which executed despeckle option the native layer reports
			// on.
			if (NativeApi.ImageEnhancement_Despeckle(scanHandle, ret, Err, i_OptionIndex) == 0)
				throw ErrorFactory.BuildSXException(Err);

			return ret;
		}

		// Blank page detect exec
		private BlankPageDetectResults GetBlankPageDetectResults(int i_OptionIndex)
		{
			ErrorInfo Err = new ErrorInfo();
			BlankPageDetectResults ret = new BlankPageDetectResults();

			// Blank page detection output for this option is written into ret by the native call.
			if (NativeApi.ImageEnhancement_BlankPageDetect(scanHandle, ret, Err, i_OptionIndex) == 0)
				throw ErrorFactory.BuildSXException(Err);

			return ret;
		}

		// Blank Rectangle Detect exec
		private BlankRectangleDetectResults GetBlankRectangleDetectResults(int i_OptionIndex)
		{
			ErrorInfo Err = new ErrorInfo();
			BlankRectangleDetectResults ret = new BlankRectangleDetectResults();

			// Rectangle detection output is written into ret by the native call. On failure the
			// partly filled object is dropped and an exception is thrown instead.
			if (NativeApi.ImageEnhancement_BlankRectangleDetect(scanHandle, ret, Err, i_OptionIndex) == 0)
				throw ErrorFactory.BuildSXException(Err);

			return ret;
		}

		// Dilate execution
		private DilateResults CreateDilateResults()
		{
			// Results Of Operation
			DilateResults ret = new DilateResults();
			// Dilate, Erode, Flip, GetRectangle, Mirror and Negate each return a freshly
			// constructed results object without consulting native code.
			return ret;
		}

		// Erode execution
		private ErodeResults CreateErodeResults()
		{
			// Results Of Operation
			ErodeResults ret = new ErodeResults();
			return ret;
		}

		private FlipResults CreateFlipResults()
		{
			// Results Of Operation
			FlipResults ret = new FlipResults();
			return ret;
		}

		private GetRectangleResults CreateGetRectangleResults()
		{
			// Results Of Operation
			GetRectangleResults ret = new GetRectangleResults();
			return ret;
		}

		private MirrorResults CreateMirrorResults()
		{
			// Results Of Operation
			MirrorResults ret = new MirrorResults();
			return ret;
		}

		private NegateResults CreateNegateResults()
		{
			// Results Of Operation
			NegateResults ret = new NegateResults();
			return ret;
		}

		private BlobRemovalResults GetBlobRemovalResults(int i_OptionIndex)
		{
			ErrorInfo Err = new ErrorInfo();
			BlobRemovalResults ret = new BlobRemovalResults();

			// Blob removal output for option i_OptionIndex is written into ret by the native call.
			if (NativeApi.ImageEnhancement_BlobRemoval(scanHandle, ret, Err, i_OptionIndex) == 0)
				throw ErrorFactory.BuildSXException(Err);

			return ret;
		}


		private PerspectiveAdjustResults GetPerspectiveAdjustResults(int i_OptionIndex)
		{
			ErrorInfo Err = new ErrorInfo();
			PerspectiveAdjustResults ret = new PerspectiveAdjustResults();

			// Fills perspective adjustment results for the given option, so ApplyEnhancements
			// receives the same object the native layer wrote to.
			if (NativeApi.ImageEnhancement_PerspectiveAdjust(scanHandle, ret, Err, i_OptionIndex) == 0)
				throw ErrorFactory.BuildSXException(Err);

			return ret;
		}

		/// <summary>
		/// Reads the settings stored for an option, not its results, through the native extract
		/// call, using the same zero-means-failure check.
		/// </summary>
		private PerspectiveAdjustOptions GetPerspectiveAdjustOptions(int i_OptionIndex)
		{
			ErrorInfo Err = new ErrorInfo();
			PerspectiveAdjustOptions ret = new PerspectiveAdjustOptions();

			if (NativeApi.ImageEnhancement_ExtractPerspectiveAdjust(scanHandle, ret, Err, i_OptionIndex) == 0)
				throw ErrorFactory.BuildSXException(Err);

			return ret;
		}

		private BorderRemovalResults GetBorderRemovalResults(int i_OptionIndex)
		{
			ErrorInfo Err = new ErrorInfo();
			BorderRemovalResults ret = new BorderRemovalResults();

			// Border removal output for the given option is written into ret by the native call.
			if (NativeApi.ImageEnhancement_BorderRemoval(scanHandle, ret, Err, i_OptionIndex) == 0)
				throw ErrorFactory.BuildSXException(Err);

			return ret;
		}

		private CombRemovalResults GetCombRemovalResults(int i_OptionIndex)
		{
			ErrorInfo Err = new ErrorInfo();
			CombRemovalResults ret = new CombRemovalResults();

			// The same index-based native fill, here for comb removal output.
			if (NativeApi.ImageEnhancement_CombRemoval(scanHandle, ret, Err, i_OptionIndex) == 0)
				throw ErrorFactory.BuildSXException(Err);

			return ret;
		}

		private DotShadingRemovalResults GetDotShadingRemovalResults(int i_OptionIndex)
		{
			ErrorInfo Err = new ErrorInfo();
			DotShadingRemovalResults ret = new DotShadingRemovalResults();

			// The same index-based native fill, here for dot shading removal output.
			if (NativeApi.ImageEnhancement_DotShadingRemoval(scanHandle, ret, Err, i_OptionIndex) == 0)
				throw ErrorFactory.BuildSXException(Err);

			return ret;
		}

		private LineRemovalResults GetLineRemovalResults(int i_OptionIndex)
		{
			ErrorInfo Err = new ErrorInfo();
			LineRemovalResults ret = new LineRemovalResults();

			// The same index-based native fill, here for line removal output.
			if (NativeApi.ImageEnhancement_LineRemoval(scanHandle, ret, Err, i_OptionIndex) == 0)
				throw ErrorFactory.BuildSXException(Err);

			return ret;
		}

		private RescaleResults CreateRescaleResults()
		{
			// Rescale, Rotate, Shear, SmoothObjects and SmoothZoom results are plain new objects
			// with default contents.
			RescaleResults ret = new RescaleResults();
			return ret;
		}

		private RotateResults CreateRotateResults()
		{
			// Results Of Operation
			RotateResults ret = new RotateResults();
			return ret;
		}

		private ShearResults CreateShearResults()
		{
			// Results Of Operation
			ShearResults ret = new ShearResults();
			return ret;
		}
		private SmoothObjectsResults CreateSmoothObjectsResults()
		{
			SmoothObjectsResults ret = new SmoothObjectsResults();
			return ret;
		}
		private SmoothZoomResults CreateSmoothZoomResults()
		{
			SmoothZoomResults ret = new SmoothZoomResults();
			return ret;
		}

		private ImageRegistrationResults GetImageRegistrationResults(int i_OptionIndex)
		{
			ErrorInfo Err = new ErrorInfo();
			ImageRegistrationResults ret = new ImageRegistrationResults();

			// Image registration output is written into ret by the native call for option
			// i_OptionIndex.
			if (NativeApi.ImageEnhancement_ImageRegistration(scanHandle, ret, Err, i_OptionIndex) == 0)
				throw ErrorFactory.BuildSXException(Err);

			return ret;
		}

		private ImageDetergentResults CreateImageDetergentResults()
		{
			ImageDetergentResults ret = new ImageDetergentResults();
			return ret;
		}

		private DetectColorResults GetDetectColorResults(int i_OptionIndex)
		{
			ErrorInfo Err = new ErrorInfo();
			// The native call writes summary data into this object and also hands back a separate
			// item array through itemArrayHandle.
			ColorDetectionData detectedColorInfo = new ColorDetectionData();
			IntPtr itemArrayHandle;
			if (NativeApi.ImageEnhancement_DetectColor(scanHandle, detectedColorInfo, out itemArrayHandle, Err, i_OptionIndex) == 0)
				throw ErrorFactory.BuildSXException(Err);
			DetectColorResults ret = new DetectColorResults();
			// UpdateValues copies from both the summary and the native array, so it must run
			// before the array is destroyed on the next line.
			ret.UpdateValues(detectedColorInfo, itemArrayHandle);
			// The item count read from the summary tells the destroy call how many items to
			// release. The handle is passed by ref so the native side can update it.
			NativeApi.DestroyColorDetectionArray(ref itemArrayHandle, detectedColorInfo.MiscInfoItemCount);
			return ret;
		}

		private ColorDropResults CreateColorDropResults()
		{
			ColorDropResults ret = new ColorDropResults();
			return ret;
		}

		private VirtualBulbResults CreateVirtualBulbResults()
		{
			VirtualBulbResults ret = new VirtualBulbResults();
			return ret;
		}

		private BrightnessContrastResults GetBrightnessContrastResults(int i_OptionIndex)
		{
			ErrorInfo Err = new ErrorInfo();
			BrightnessContrastData recordBrightnessContrast = new BrightnessContrastData();
			// The native contrast call writes into this 101-entry buffer, and UpdateValues then
			// copies the buffer together with the recorded data.
			Int32[] handTable = new Int32[101];

			if (NativeApi.ImageEnhancement_AdjustContrast(scanHandle, recordBrightnessContrast, handTable, Err, i_OptionIndex) == 0)
				throw ErrorFactory.BuildSXException(Err);
			BrightnessContrastResults ret = new BrightnessContrastResults();
			// The results object is built only after the native call succeeds, so a failure never
			// yields a partly filled BrightnessContrastResults.
			ret.UpdateValues(recordBrightnessContrast, handTable);
			return ret;
		}

		private AutoBrightnessContrastResults CreateAutoBrightnessContrastResults()
		{
			AutoBrightnessContrastResults ret = new AutoBrightnessContrastResults();
			return ret;
		}

		private FilterResults CreateFilterResults()
		{
			FilterResults ret = new FilterResults();
			return ret;
		}

		private AutoRotateResults GetAutoRotateResults(int i_OptionIndex)
		{
			ErrorInfo Err = new ErrorInfo();
			AutoRotateResults ret = new AutoRotateResults();

			// Automatic rotation output for this option is filled into ret by the native call.
			if (NativeApi.ImageEnhancement_AutoRotate(scanHandle, ret, Err, i_OptionIndex) == 0)
				throw ErrorFactory.BuildSXException(Err);

			return ret;
		}

		private AutoInverseTextResults GetAutoInverseTextResults(int i_OptionIndex)
		{
			ErrorInfo Err = new ErrorInfo();
			InverseTextData resultsMiscInfo = new InverseTextData();
			IntPtr itemArrayHandle;
			// Like color detection, this returns summary data plus a native item array, and the
			// array's size comes from MiscInfoItemCount.
			if (NativeApi.ImageEnhancement_AutoCorrectInverseText(scanHandle, resultsMiscInfo, out itemArrayHandle, Err, i_OptionIndex) == 0)
				throw ErrorFactory.BuildSXException(Err);
			AutoInverseTextResults autoInverseTextResults = new AutoInverseTextResults();
			// The items are copied out before the destroy call below releases the native array.
			autoInverseTextResults.UpdateValues(resultsMiscInfo, itemArrayHandle);
			// The array is released after copying, using the count from the summary data.
			int z2 = NativeApi.DestroyInverseTextArray(ref itemArrayHandle, resultsMiscInfo.MiscInfoItemCount);
			return autoInverseTextResults;
		}
	}
}
