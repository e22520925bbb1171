using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Drarivan.ScanFixXpressSdk;
using Layout;


namespace Drarivan.ScanFixXpressSdk
{
	public partial class ScanFix : Component
	{
		#region Auto


		/// <summary>
		/// Remove holepunches from the page by inpainting.
		/// </summary>
		/// <param name="dibRow">The number of DIB row that defines the page boundry.</param>
		/// <returns>Data structure AutoRemoveHolePunchResults.</returns>
		private  AutoRemoveHolePunchResults ReadHolePunchResults( int dibRow)
		{
			int returnStatus = 0;
			
			var errInfo = new ErrorInfo();
			var autoholepunchresults = new HolePunchNative();
			IntPtr lpAutoRemoveHolePunchResults;
			
			
			// This works on the page at the given DIB row of the scan handle, so no ImageHandle is
			// passed. A status of 0 means failure, and errInfo then carries the native error
			// details.
			returnStatus = NativeApi.ScanFix_AutoRemoveHolePunchByDibRow(scanHandle, autoholepunchresults, out lpAutoRemoveHolePunchResults, errInfo, dibRow);  
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
			AutoRemoveHolePunchResults ConvertedItem = new AutoRemoveHolePunchResults();
			
			ConvertedItem.InitializeFromUnmanaged(autoholepunchresults, lpAutoRemoveHolePunchResults);
			
			// The native call hands back a separately allocated results pointer next to the
			// structure. Its contents are copied into the managed result first, and only then is
			// the pointer released. The structId from the same structure tells the helper which
			// layout to free. Releasing the pointer before InitializeFromUnmanaged would leave the
			// copy reading freed memory.
			int freeMemory = NativeApi.UnmanagedStructureHelper_FreePtrStruct(ref lpAutoRemoveHolePunchResults, autoholepunchresults.structId);
			return ConvertedItem;
		}
		

		/// <summary>
		/// Detect and remove speckles on the page.
		/// </summary>
		/// <param name="dibRow">The number of DIB row that defines the page boundry.</param>
		/// <returns>Data structure AutoDespeckleResults.</returns>
		private  AutoDespeckleResults ReadDespeckleResults( int dibRow)
		{
			int returnStatus = 0;
			
			var errInfo = new ErrorInfo();
			AutoDespeckleResults autodespeckleresults = new AutoDespeckleResults();
			
			// Row-based despeckle fills the managed results object directly, so there is no
			// unmanaged pointer to free afterwards.
			returnStatus = NativeApi.ScanFix_AutoDespeckleByDibRow(scanHandle, autodespeckleresults, errInfo, dibRow);  
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
			return autodespeckleresults;
		}
		

		/// <summary>
		/// Creates an empty result of the background smoothing.
		/// </summary>
		/// <returns>Data structure AutoSmoothBackgroundResults.</returns>
		private  AutoSmoothBackgroundResults CreateSmoothBackgroundResults()
		{
			// Nothing is read from the native engine here. The caller gets a default-constructed
			// results object.
			AutoSmoothBackgroundResults ConvertedItem = new AutoSmoothBackgroundResults();
			
			return ConvertedItem;
		}
		#endregion


		#region Image

		/// <summary>
		/// Apply brightness contrast correction to the current image. This operation works on the current image. If you'd like the operation to work on a memory buffer then use AdjustBrightnessContrastFromBuf.
		/// </summary>
		/// <returns>Data structure BrightnessContrastResults.</returns>
		public  BrightnessContrastResults AdjustBrightnessContrast()
		{
			// The default options object is passed on, so the null check in the overload never
			// fires on this path.
			return AdjustBrightnessContrast(new BrightnessContrastOptions());
		}
				

		/// <summary>
		/// Apply brightness contrast correction to the current image. This operation works on the current image. If you'd like the operation to work on a memory buffer then use AdjustBrightnessContrastFromBuf.
		/// </summary>
		/// <param name="options">Options that control the brightness contrast operation.</param>
		/// <returns>Data structure BrightnessContrastResults.</returns>
		public  BrightnessContrastResults AdjustBrightnessContrast(BrightnessContrastOptions options)
		{
			if (options == null)
			{
				throw new ArgumentNullException("options");
			}

			var brightcontrastres = new BrightnessContrastData();
			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			
			BrightnessContrastMarshaler _options = BrightnessContrastMarshaler.FromManaged(options);
			// The native call fills a fixed table of 101 histogram entries, which is passed on to
			// the results object. The callee writes into this buffer, so it must stay at least
			// this long.
			int[] pnHistogramData = new int[101];
			// ImageHandle is passed by reference because the native engine may replace the image
			// with the corrected one.
			returnStatus = NativeApi.ScanFix_BrightnessContrast(scanHandle, ref ImageHandle, _options, brightcontrastres,
								pnHistogramData, errInfo);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
			BrightnessContrastResults ConvertedItem = new BrightnessContrastResults();
			
			ConvertedItem.InitializeFromUnmanaged(brightcontrastres, pnHistogramData);
			
			return ConvertedItem;
		}

		/// <summary>
		/// Perform automatic image background brightness and contrast correction. On gray and color images this operation works by maximizing the image gray range as calculated via its histogram on a channel by channel basis. On bitonal images this command can operate to remove shadows and can auto-fix pages with the incorrect number of bits per pixel. In this command the brightness and contrast parameters are returned via the options structure.
		/// </summary>
		public  void AutoAdjustBrightnessContrast()
		{
			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			// This changes the current image in place, and ImageHandle may be swapped for a new
			// one.
			returnStatus = NativeApi.ScanFix_AutoColorTreatment(scanHandle, ref ImageHandle, errInfo);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
		}
		

		/// <summary>
		/// Binarizes the current image. This operation works on the current image. If you'd like the operation to work on a memory buffer then use BinarizeFromBuf.
		/// </summary>
		public  void AutoBinarize()
		{
			BinarizeOptions inOptions = new BinarizeOptions();

			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			
			BinarizeNative _options = BinarizeNative.FromManaged(inOptions);
			// Passing true asks the engine to pick the binarization settings itself. The default
			// BinarizeOptions only fill the structure layout.
			returnStatus = NativeApi.ScanFix_Binarize(scanHandle, ref ImageHandle, _options, true, errInfo);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
		}
		

		/// <summary>
		/// Correct inverse text on the current image.
		/// </summary>
		/// <returns>Data structure AutoInverseTextResults.</returns>
		public  AutoInverseTextResults AutoCorrectInverseText()
		{
			var autoinversetextresults = new InverseTextData();
			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			IntPtr lpInverseTextResults;
			returnStatus = NativeApi.ScanFix_CorrectInverseTextFast(scanHandle, ref ImageHandle, autoinversetextresults,
								out lpInverseTextResults, errInfo); 
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
		
			AutoInverseTextResults ConvertedItem = new AutoInverseTextResults();
			
			ConvertedItem.InitializeFromUnmanaged(autoinversetextresults, lpInverseTextResults);
			
			// Copy out of the unmanaged results pointer first, and free it afterwards. The
			// structId recorded by the native call selects which layout is released.
			int freeMemory = NativeApi.UnmanagedStructureHelper_FreePtrStruct(ref lpInverseTextResults, autoinversetextresults.structId);
			return ConvertedItem;
		}
		

		/// <summary>
		/// Detect and remove basic noise on or off a black and white page. Despeckle changes boosters and speckles to white and spikes, stains and blemishes to black. Excessive application of these operations will cause small text to clean out. This operation works on the current image. If you'd like the operation to work on a memory buffer then use AutoDespecklePageFromBuf.
		/// </summary>
		/// <returns>Data structure AutoDespeckleResults.</returns>
		public  AutoDespeckleResults AutoDespeckle()
		{
			AutoDespeckleResults autodespeckleresults = new AutoDespeckleResults();
			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			// The results are filled straight into the managed object, so no native memory needs
			// releasing.
			returnStatus = NativeApi.ScanFix_AutoDespeckle(scanHandle, ref ImageHandle, autodespeckleresults, errInfo);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
			return autodespeckleresults;
		}
		

		/// <summary>
		/// Remove holepunches from the current image. This operation works on the current image. If you'd like the operation to work on a memory buffer then use AutoRemoveHolePunchFromBuf.
		/// </summary>
		/// <returns>Data structure AutoRemoveHolePunchResults.</returns>
		public  AutoRemoveHolePunchResults AutoRemoveHolePunch()
		{
			var autoholepunchresults = new HolePunchNative();
			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			
			IntPtr lpAutoRemoveHolePunchResults;
			returnStatus = NativeApi.ScanFix_AutoRemoveHolePunch(scanHandle, ref ImageHandle, autoholepunchresults,
								out lpAutoRemoveHolePunchResults, errInfo);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
			AutoRemoveHolePunchResults ConvertedItem = new AutoRemoveHolePunchResults();
			
			ConvertedItem.InitializeFromUnmanaged(autoholepunchresults, lpAutoRemoveHolePunchResults);
			
			// Hole punch results are released through their own helper rather than the generic
			// FreePtrStruct. This is unlike ReadHolePunchResults, which fills the same
			// HolePunchNative structure.
			int freeMemory = NativeApi.UnmanagedStructureHelper_FreeHolePunchPtr(ref lpAutoRemoveHolePunchResults, autoholepunchresults.structId);
			return ConvertedItem;
		}
		

		/// <summary>
		/// Automatically rotate the current image to the correct rotation. For example, this command detects the text orientation and makes the correct angular correction to each page. This operation works on the current image. If you'd like the operation to work on a memory buffer then use AutoRotateFromBuf.
		/// </summary>
		/// <returns>Data structure AutoRotateResults.</returns>
		public  AutoRotateResults AutoRotate()
		{
			AutoRotateResults autorotateresults = new AutoRotateResults();
			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			// The rotation is applied to the image, and ImageHandle is updated by reference.
			returnStatus = NativeApi.ScanFix_AutoRotate(scanHandle, ref ImageHandle, autorotateresults, errInfo);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
			return autorotateresults;
		}
		

		/// <summary>
		/// Binarizes the current image This operation works on the current image. If you'd like the operation to work on a memory buffer then use BinarizeFromBuf.
		/// </summary>
		/// <param name="options">Options that control the binarize operation.</param>
		public  void Binarize(BinarizeOptions options)
		{
			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			
			BinarizeNative _options = BinarizeNative.FromManaged(options);
			// Passing false makes the engine use the caller's options as given, rather than
			// choosing them automatically. Unlike the other overloads, options is not checked for
			// null here.
			returnStatus = NativeApi.ScanFix_Binarize(
				scanHandle, ref ImageHandle, _options, false, errInfo);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
		}
		

		/// <summary>
		/// Suppress/Remove pixels within the selected color range.
		/// </summary>
		/// <param name="options">Options that control the color drop operation.</param>
		public  void ColorDrop(ColorDropOptions options)
		{
			if (options == null)
			{
				throw new ArgumentNullException("options");
			}

			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			
			ColorDropMarshaler _options = ColorDropMarshaler.FromManaged(options);
			IntPtr[] colorRadii;
			// Each color radius is marshaled to its own unmanaged block. The array length tells
			// the native side how many entries there are.
			colorRadii = ColorRadiusMarshaller.ToUnmanagedArray(options.ColorRadiusList);
			
			
			returnStatus = NativeApi.ScanFix_ColorDrop(scanHandle, ref ImageHandle, _options, colorRadii, colorRadii.Length, errInfo);
			
			// The unmanaged color radius entries are released before the status is checked. That
			// way they are freed whether or not the native color drop succeeded, and before any
			// exception is thrown.
			ColorRadiusMarshaller.FreeUnmanagedArray(colorRadii);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
		}
		

		/// <summary>
		/// Correct inverse text on the current page.
		/// </summary>
		/// <returns>Data structure InverseTextResults.</returns>
		public  InverseTextResults CorrectInverseText()
		{
			return CorrectInverseText(new InverseTextOptions());
		}
				

		/// <summary>
		/// Correct inverse text on the current page.
		/// </summary>
		/// <param name="options">Options that control the inverse text detection.</param>
		/// <returns>Data structure InverseTextResults.</returns>
		public  InverseTextResults CorrectInverseText(InverseTextOptions options)
		{
			InverseTextResults inversetextresults = new InverseTextResults();
			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			// The options object is handed to the native call as is, with no marshaler and no null
			// check.
			returnStatus = NativeApi.ScanFix_CorrectInverseText(scanHandle, ref ImageHandle, options, inversetextresults, errInfo);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
			return inversetextresults;
		}
		

		/// <summary>
		/// Corrects pages that are negative (photo negative)
		/// </summary>
		/// <returns>NegativeCorrectionResults object</returns>
		public  NegativeCorrectionResults CorrectNegativePage()
		{
			return CorrectNegativePage(new NegativeCorrectionOptions());
		}
				

		/// <summary>
		/// Corrects pages that are negative (photo negative)
		/// </summary>
		/// <param name="options">NegativeCorrectionOptions class with the user specified options.</param>
		/// <returns>NegativeCorrectionResults object</returns>
		public  NegativeCorrectionResults CorrectNegativePage(NegativeCorrectionOptions options)
		{
			NegativeCorrectionResults negativecorrectionresults = new NegativeCorrectionResults();
			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			// The options go to the engine unchanged, and the returned results describe the
			// correction it made.
			returnStatus = NativeApi.ScanFix_CorrectNegativePage(scanHandle, ref ImageHandle, options, negativecorrectionresults, errInfo);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
			return negativecorrectionresults;
		}
		

		/// <summary>
		/// Deskew the current image so the text is horizontal, if it is tilted, or skewed.
		/// </summary>
		/// <returns>Data structure DeskewResults.</returns>
		public  DeskewResults Deskew()
		{
			return Deskew(new DeskewOptions());
		}
				

		/// <summary>
		/// Deskew the current image so the text is horizontal, if it is tilted, or skewed.
		/// </summary>
		/// <param name="options">Options that control the deskew operation.</param>
		/// <returns>Data structure DeskewResults.</returns>
		public  DeskewResults Deskew(DeskewOptions options)
		{
			DeskewResults deskewresults = new DeskewResults();
			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			
			// The managed options are converted to the native layout before the call. The engine
			// may also replace ImageHandle when it rotates the page.
			DeskewNative _options = DeskewNative.FromManaged(options);
			returnStatus = NativeApi.ScanFix_Deskew(scanHandle, ref ImageHandle, _options, deskewresults, errInfo);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
			return deskewresults;
		}
		

		/// <summary>
		/// Deskew the DIB. In this operation options can be changed and any tilt will be corrected. The num DIB row input works by processing the image 1 row at a time. Only 8 bits per pixel color or gray scale images will work with this call.
		/// </summary>
		/// <param name="options">Options that control the deskew operation.</param>
		/// <param name="dibRow">The number of DIB row that defines the page boundry.</param>
		private  void WriteDeskewOptions(DeskewOptions options, int dibRow)
		{
			var errInfo = new ErrorInfo();
			
			DeskewNative _options = DeskewNative.FromManaged(options);
			
			// This pushes the options for row-by-row deskew of the page at dibRow. Per the summary
			// above, only 8 bits per pixel color or gray images are accepted.
			if (NativeApi.ScanFix_DeskewByDibRow(scanHandle, _options, errInfo, dibRow) == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
		}
		

		/// <summary>
		/// Prepare ScanFix x-press to find the skew, given the current options. For more information about this process see the programming guide. The num DIB row input works by processing the image 1 row at a time. Only 8 bits per pixel color or gray scale images will work with this call.
		/// </summary>
		/// <param name="dibRow">The number of DIB row that defines the page boundry.</param>
		/// <returns>Data structure DeskewOptions.</returns>
		private  DeskewOptions ReadDeskewOptions(int dibRow)
		{
			var errInfo = new ErrorInfo();
			var deskewoptions = new DeskewNative();
			
			if (NativeApi.ScanFix_GetDeskewByDibRow(scanHandle, deskewoptions, errInfo, dibRow) == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
			// The fill color is rebuilt from its red, green and blue parts only, so any alpha the
			// engine held is not carried over and the result is opaque.
			DeskewOptions opts = new DeskewOptions(deskewoptions.bAllowCropping, deskewoptions.bAllowUpSampling,
				Color.FromArgb(deskewoptions.tFill.rgbRed, deskewoptions.tFill.rgbGreen, deskewoptions.tFill.rgbBlue),
				deskewoptions.uMaxAngle, deskewoptions.uMaxShear);
			return opts;
		}
		

		/// <summary>
		/// Continue after SfxSetDeskewByDIBRow to detect skew for a particular line.The num DIB row input works by processing the image 1 row at a time. Only 8 bits per pixel color or gray scale images will work with this call.
		/// </summary>
		/// <param name="dibRow">The number of DIB row that defines the page boundry.</param>
		/// <returns>Data structure DeskewResults.</returns>
		private  DeskewResults ReadDeskewResults(int dibRow)
		{
			var errInfo = new ErrorInfo();
			var deskewresults = new DeskewResults();
			// The skew results are only meaningful after the options for the same dibRow have been
			// set and the rows processed.
			if (NativeApi.ScanFix_GetDeskewResultsByDibRow(scanHandle, deskewresults, errInfo, dibRow) == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
			return deskewresults;
		}
		

		/// <summary>
		/// Remove speckle from the current image.
		/// </summary>
		/// <returns>Data structure DespeckleResults.</returns>
		public  DespeckleResults Despeckle()
		{
			return Despeckle(new DespeckleOptions());
		}
				

		/// <summary>
		/// Remove speckle from the current image.
		/// </summary>
		/// <param name="options">Options that control the despeckle operation.</param>
		/// <returns>Data structure DespeckleResults.</returns>
		public  DespeckleResults Despeckle(DespeckleOptions options)
		{
			DespeckleResults despeckleresults = new DespeckleResults();
			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			// The options are passed unmarshaled, and the results object is filled in place by the
			// engine.
			returnStatus = NativeApi.ScanFix_Despeckle(scanHandle, ref ImageHandle, options, despeckleresults, errInfo);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
			return despeckleresults;
		}
		

		/// <summary>
		/// Checks to see if the current page is a blank page or not using default option values.
		/// </summary>
		/// <returns>BlankPageDetectResults object containing information about a page.</returns>
		public  BlankPageDetectResults DetectBlankPage()
		{
			return DetectBlankPage(new BlankPageDetectOptions());
		}
				

		/// <summary>
		/// Checks to see if the current page is a blank page or not.
		/// </summary>
		/// <param name="options">BlankPageDetectOptions class with the user specified options.</param>
		/// <returns>BlankPageDetectResults object containing information about a page.</returns>
		public  BlankPageDetectResults DetectBlankPage(BlankPageDetectOptions options)
		{
			BlankPageDetectResults blankpagedetectresults = new BlankPageDetectResults();
			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			// Blank page detection may still pass ImageHandle by reference, so callers should read
			// the handle again afterwards.
			returnStatus = NativeApi.ScanFix_DetectBlankPage(scanHandle, ref ImageHandle, options, blankpagedetectresults, errInfo);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
			return blankpagedetectresults;
		}
		

		/// <summary>
		/// Checks for the existence of a rectangular blank area on a black and white or color/gray scale image that has had any colored regions dropped. This operation is useful to determine if the page is scanned as landscape or portrait or is interleaved with blank pages.
		/// </summary>
		/// <param name="options">Specifically for BlankRectangleDetect, the rectangle to test for contents.</param>
		/// <returns>Data structure BlankRectangleDetectResults.</returns>
		public  BlankRectangleDetectResults DetectBlankRectangle(BlankRectangleDetectOptions options)

		{
			BlankRectangleDetectResults blankrectangledetectresults = new BlankRectangleDetectResults();
			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			
			// The rectangle to test is converted to the native layout. The options are not checked
			// for null before this conversion.
			BlankRectangleDetectMarshaler _options = BlankRectangleDetectMarshaler.FromManaged(options);
			returnStatus = NativeApi.ScanFix_DetectBlankRectangle(scanHandle, ref ImageHandle,
				_options, blankrectangledetectresults, errInfo);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
			return blankrectangledetectresults;
		}
		

		/// <summary>
		/// Examines the current image and returns information about the colors found within it.
		/// </summary>
		/// <returns>DetectColorResults object.</returns>
		public  DetectColorResults DetectColor()
		{
			return DetectColor(new DetectColorOptions());
		}
				

		/// <summary>
		/// Examines the current image and returns information about the colors found within it.
		/// </summary>
		/// <param name="options">Options that control the detect color operation.</param>
		/// <returns>DetectColorResults object.</returns>
		public  DetectColorResults DetectColor(DetectColorOptions options)
		{
			if (options == null)
			{
				throw new ArgumentNullException("options");
			}

			var detectcolorres = new ColorDetectionData();
			var errInfo = new ErrorInfo();
			int returnStatus = 0;

			DetectColorMarshaler _options = DetectColorMarshaler.FromManaged(options);
			IntPtr lpDetectColorResults;
			// The native side allocates lpDetectColorResults, and this method must release it once
			// the managed result has been built.
			returnStatus = NativeApi.ScanFix_DetectColor(scanHandle, ref ImageHandle, _options,
								detectcolorres, out lpDetectColorResults, errInfo);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
			DetectColorResults ConvertedItem = new DetectColorResults();
			
			ConvertedItem.InitializeFromUnmanaged(detectcolorres, lpDetectColorResults);
			
			// Color detection results also have a dedicated free helper. The pointer is released
			// only after ConvertedItem has copied what it needs.
			int freeMemory = NativeApi.UnmanagedStructureHelper_FreeDetectColorPtr(ref lpDetectColorResults, detectcolorres.structId);
			return ConvertedItem;
		}
		

		/// <summary>
		/// Thickens text and lines. Mathematically, this function applies a MAX non-linear filter on a bilevel image.
		/// </summary>
		public  void Dilate()
		{
			Dilate(new DilateOptions());
		}
				

		/// <summary>
		/// Thickens text and lines. Mathematically, this function applies a MAX non-linear filter on a bilevel image.
		/// </summary>
		/// <param name="options">DilateOptions class with the user specified options.</param>
		public  void Dilate(DilateOptions options)
		{
			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			// Dilation rewrites the current image, and the options are passed through unmarshaled.
			returnStatus = NativeApi.ScanFix_Dilate(scanHandle, ref ImageHandle, options, errInfo);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
		}
		

		/// <summary>
		/// Thins text and lines. Mathematically, this function applies a MIN non-linear filter on a bilevel image.
		/// </summary>
		public  void Erode()
		{
			Erode(new ErodeOptions());
		}
				

		/// <summary>
		/// Thins text and lines. Mathematically, this function applies a MIN non-linear filter on a bilevel image.
		/// </summary>
		///<param name="options">ErodeOptions class with the user specified options.</param>
		public  void Erode(ErodeOptions options)
		{
			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			// Erosion rewrites the current image, and the options are passed through unmarshaled.
			returnStatus = NativeApi.ScanFix_Erode(scanHandle, ref ImageHandle, options, errInfo);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
		}

		/// <summary>
		/// Apply AVG filter to the current page.
		/// </summary>
		public void ApplyAverageFilter()
		{
			FilterAverageOptions inOptions = new FilterAverageOptions();
			ApplyAverageFilter(inOptions);
		}


		/// <summary>
		/// Apply AVG filter to the current page.
		/// </summary>
		/// <param name="options">Options that control the image filter.</param>
		public  void ApplyAverageFilter(FilterAverageOptions options)
		{
			if (options == null)
			{
				throw new ArgumentNullException("options");
			}

			FilterMarshaler _options = FilterMarshaler.FromAverageOptions(options);

			// The average filter needs no weight matrix, so a zero pointer is passed. The same
			// native entry point serves every filter type, and the marshaled options choose the
			// kind.
			IntPtr lpFilterWeights = IntPtr.Zero;

			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			returnStatus = NativeApi.ScanFix_ApplyFilterByType(scanHandle, ref ImageHandle, _options, ref lpFilterWeights, errInfo);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
		}

	
		/// <summary>
		/// Apply CLOSE filter to the current page.
		/// </summary>
		public  void ApplyCloseFilter()
		{
			FilterCloseOptions inOptions = new FilterCloseOptions();
			ApplyCloseFilter(inOptions);
		}


		/// <summary>
		/// Apply CLOSE filter to the current page.
		/// </summary>
		/// <param name="options">Options that control the image filter.</param>
		public  void ApplyCloseFilter(FilterCloseOptions options)
		{
			if (options == null)
			{
				throw new ArgumentNullException("options");
			}

			FilterMarshaler _options = FilterMarshaler.FromCloseOptions(options);
			
			// The close filter likewise passes no weights. The filter type in the marshaled
			// options decides how the engine treats the pointer.
			IntPtr lpFilterWeights = IntPtr.Zero;

			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			returnStatus = NativeApi.ScanFix_ApplyFilterByType(scanHandle, ref ImageHandle, _options, ref lpFilterWeights, errInfo);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
		}



		/// <summary>
		/// Applies a custom filter to the current image.
		/// </summary>
		/// <param name="options">Options that control the image filter.</param>
		public  void ApplyCustomFilter(FilterCustomOptions options)
		{
			if (options == null)
			{
				throw new ArgumentNullException("options");
			}

			var errInfo = new ErrorInfo();
			int returnStatus = 0;
			
			FilterMarshaler _options = FilterMarshaler.FromCustomOptions(options);
			// Flatten the two-dimensional weight matrix into row-major order, row i then column j.
			// For example, a 3x3 matrix becomes nine ints, with Weights[1,0] at index 3. The loops
			// walk Height by Width, while the array length comes from Weights.Length, so the two
			// are assumed to describe the same matrix.
			int[] iArray = new int[options.Weights.Length];
			int currIndex = 0;
			for (int i = 0 ; i < options.Height; i++)
			{
				for (int j = 0 ; j < options.Width; j++)
				{
					iArray[currIndex] = options.Weights[i,j];
					currIndex++;
				}
			}
			
			//convert to pointer
			int iTotalSize = System.Runtime.InteropServices.Marshal.SizeOf((object)iArray[0]) * iArray.Length;
			// The native filter call takes the weights as one contiguous block of ints in
			// unmanaged memory, so the row-major copy is staged in the global heap. The block is
			// freed right after the call returns, before the status check, so it is released on
			// failure as well as on success.
			IntPtr weights = System.Runtime.InteropServices.Marshal.AllocHGlobal(iTotalSize);
			System.Runtime.InteropServices.Marshal.Copy(iArray, 0, weights, options.Weights.Length);

			returnStatus = NativeApi.ScanFix_ApplyFilterByType(scanHandle, ref ImageHandle, _options, ref weights, errInfo);
			System.Runtime.InteropServices.Marshal.FreeHGlobal(weights);
			if (returnStatus == 0)
			{
				throw ErrorFactory.ThrowException(errInfo);
			}
		}


		/// <summary>
		/// Apply GAUSS filter to the current page.
		/// </summary>
		public  void ApplyGaussianFilter()
		{
			FilterGaussianOptions inOptions = new FilterGaussianOptions();
			// This delegates with default Gaussian options, so the overload taking options
			// receives a non-null value.
			ApplyGaussianFilter(inOptions);
		}
		#endregion
	}
}
