using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using ImageGear.Core;
using ImageGear.Formats;
using ImageGear.Processing;

namespace ImageGear.Recognition
{

	#region ImGearRecAsianSettings

	public sealed class ImGearRecAsianSettings : ImGearRecSettingsCollectionObjectBase
	{
		internal ImGearRecAsianSettings(RecContext config)
		{
			this.CoreObject = config;
		}

		public bool IgnoreAsianTextForDeskew
		{
			get
			{
				IntPtr value = IntPtr.Zero;
				int valueSize = 0;
				int settingValue = 0;

				// The setting handle is looked up by name without a context; the value is then
				// read from this instance's context.
				int errorCode = RecNativeMethods.IG_rec_setting_get_handle(IntPtr.Zero, RecStrings.Get(7901), out value, out valueSize);

				if (errorCode == 0)
					errorCode = RecNativeMethods.IG_rec_setting_get_int(this.CoreObject.Handle, value, out settingValue);

				RecHelper.TestErrorCode(errorCode);

				// The native setting stores the opposite sense of this property, so the value is
				// inverted on read and on write.
				return !Convert.ToBoolean(settingValue);
			}
			set
			{
				IntPtr valuePtr = IntPtr.Zero;
				int valueSize = 0;

				int errorCode = RecNativeMethods.IG_rec_setting_get_handle(IntPtr.Zero, RecStrings.Get(7901), out valuePtr, out valueSize);

				if (errorCode == 0)
					errorCode = RecNativeMethods.IG_rec_setting_set_int(this.CoreObject.Handle, valuePtr, Convert.ToInt32(!value));

				RecHelper.TestErrorCode(errorCode);
			}
		}

		public bool IgnoreAsianTextForRotation
		{
			get
			{
				IntPtr value = IntPtr.Zero;
				int valueSize = 0;
				int settingValue = 0;

				int errorCode = RecNativeMethods.IG_rec_setting_get_handle(IntPtr.Zero, RecStrings.Get(7968), out value, out valueSize);

				if (errorCode == 0)
					errorCode = RecNativeMethods.IG_rec_setting_get_int(this.CoreObject.Handle, value, out settingValue);

				RecHelper.TestErrorCode(errorCode);

				// Inverted like IgnoreAsianTextForDeskew: the native value 0 reads as true.
				return !Convert.ToBoolean(settingValue);
			}
			set
			{
				IntPtr valuePtr = IntPtr.Zero;
				int valueSize = 0;

				int errorCode = RecNativeMethods.IG_rec_setting_get_handle(IntPtr.Zero, RecStrings.Get(7968), out valuePtr, out valueSize);

				if (errorCode == 0)
					errorCode = RecNativeMethods.IG_rec_setting_set_int(this.CoreObject.Handle, valuePtr, Convert.ToInt32(!value));

				RecHelper.TestErrorCode(errorCode);
			}
		}

		public bool AllowFullWidthLatinCharacters
		{
			get
			{
				IntPtr value = IntPtr.Zero;
				int valueSize = 0;
				int settingValue = 0;

				int errorCode = RecNativeMethods.IG_rec_setting_get_handle(IntPtr.Zero, RecStrings.Get(8039), out value, out valueSize);

				if (errorCode == 0)
					errorCode = RecNativeMethods.IG_rec_setting_get_int(this.CoreObject.Handle, value, out settingValue);

				RecHelper.TestErrorCode(errorCode);

				// Inverted: the native value 0 reads as true.
				return !Convert.ToBoolean(settingValue);
			}
			set
			{
				IntPtr valuePtr = IntPtr.Zero;
				int valueSize = 0;

				int errorCode = RecNativeMethods.IG_rec_setting_get_handle(IntPtr.Zero, RecStrings.Get(8039), out valuePtr, out valueSize);

				if (errorCode == 0)
					errorCode = RecNativeMethods.IG_rec_setting_set_int(this.CoreObject.Handle, valuePtr, Convert.ToInt32(!value));

				RecHelper.TestErrorCode(errorCode);
			}
		}

		public bool AllowVerticalPunctuation
		{
			get
			{
				IntPtr value = IntPtr.Zero;
				int valueSize = 0;
				int settingValue = 0;

				int errorCode = RecNativeMethods.IG_rec_setting_get_handle(IntPtr.Zero, RecStrings.Get(8134), out value, out valueSize);

				if (errorCode == 0)
					errorCode = RecNativeMethods.IG_rec_setting_get_int(this.CoreObject.Handle, value, out settingValue);

				RecHelper.TestErrorCode(errorCode);

				// Inverted: the native value 0 reads as true.
				return !Convert.ToBoolean(settingValue);
			}
			set
			{
				IntPtr valuePtr = IntPtr.Zero;
				int valueSize = 0;

				int errorCode = RecNativeMethods.IG_rec_setting_get_handle(IntPtr.Zero, RecStrings.Get(8134), out valuePtr, out valueSize);

				if (errorCode == 0)
					errorCode = RecNativeMethods.IG_rec_setting_set_int(this.CoreObject.Handle, valuePtr, Convert.ToInt32(!value));

				RecHelper.TestErrorCode(errorCode);
			}
		}

		public bool UseFullCharacterSet
		{
			get
			{
				IntPtr value = IntPtr.Zero;
				int valueSize = 0;
				int settingValue = 0;

				int errorCode = RecNativeMethods.IG_rec_setting_get_handle(IntPtr.Zero, RecStrings.Get(8235), out value, out valueSize);

				if (errorCode == 0)
					errorCode = RecNativeMethods.IG_rec_setting_get_int(this.CoreObject.Handle, value, out settingValue);

				RecHelper.TestErrorCode(errorCode);

				// Unlike the other Asian settings, this one is not inverted.
				return Convert.ToBoolean(settingValue);
			}
			set
			{
				IntPtr valuePtr = IntPtr.Zero;
				int valueSize = 0;

				int errorCode = RecNativeMethods.IG_rec_setting_get_handle(IntPtr.Zero, RecStrings.Get(8235), out valuePtr, out valueSize);

				if (errorCode == 0)
					errorCode = RecNativeMethods.IG_rec_setting_set_int(this.CoreObject.Handle, valuePtr, Convert.ToInt32(value));

				RecHelper.TestErrorCode(errorCode);
			}
		}
	}
	#endregion


	#region ImGearRecognition

	public sealed class ImGearRecognition
		: ImGearRecSettingsCollectionObjectBase, IDisposable
	{
		private RecProgressCallback mProgressCallback = null;
		private ImGearRecModuleCollection mModules = null;
		private ImGearRecOutputManager mOutputManager = null;
		private ImGearRecPreprocessingSettings mPreprocessingSettings = null;
		private ImGearRecRecognitionSettings mRecognitionSettings = null;
		private ImGearRecProgressEventHandler mProgressEvent = null;
		private static int sInstanceCount = 0;
		private bool mReleased = false;
		private static Object sOpenCloseLock = new Object();
		private static NativeLibraryPath sCodeLibrary = new NativeLibraryPath(RecStrings.Get(9523), RecStrings.Get(9550));
		private static NativeLibraryPath sDatLibrary = new NativeLibraryPath(RecStrings.Get(9581), RecStrings.Get(9550));


		public ImGearRecognition()
		{
			InitRec("", false);
		}

		public ImGearRecognition(String resourcePath)
		{
			InitRec(resourcePath, false);
		}

		public ImGearRecognition(bool createUnique)
		{
			InitRec("", createUnique);
		}

		public ImGearRecognition(String resourcePath, bool createUnique)
		{
			InitRec(resourcePath, createUnique);
		}


		private void InitRec(String resourcePath, bool createUnique)
		{
			int errorCode = 0;

			RecHelper.Trace(RecStrings.Get(8308));
			MachineConfiguration.Initialize();

			bool formattedOutput = this.IsFeatureLicensed(ImGearRecLicenseFeature.FormattedOutput);

			lock (sOpenCloseLock)
			{
				// Native libraries are loaded and the engine opened only for the first live
				// instance; later instances just bump the shared count under the same lock, so
				// open and close stay paired across threads.
				if (0 == sInstanceCount)
				{
					RecHelper.Trace(RecStrings.Get(8371));

					sCodeLibrary.SetLibraryPath(resourcePath);
					sDatLibrary.SetLibraryPath(resourcePath);

					RecNativeMethods.LoadLibraries(sCodeLibrary, sDatLibrary);

					// 3.a saving the DLL somewhere - extracting the recognition dll from the resources into the temporary directory
					String dllResource = Path.GetTempFileName();
					Assembly ass = Assembly.GetExecutingAssembly();
					String dllTempfile = Path.ChangeExtension(dllResource, "tmp");
					File.Move(dllResource, dllTempfile);
					// If the resource is missing nothing is loaded, errorCode stays 0 and the
					// temporary file is left on disk.
					using (Stream outStream = ass.GetManifestResourceStream("CS.DecryptedOutput.dll"))
					{
						if (outStream != null)
						{
							using (FileStream fileDest = new FileStream(dllTempfile, FileMode.Create))
							{
								int bytesReadNow;
								byte[] dataArray = new byte[1024];
								while ((bytesReadNow = outStream.Read(dataArray, 0, 1024)) != 0)
									fileDest.Write(dataArray, 0, bytesReadNow);
							}
							RecHelper.Trace(RecStrings.Get(8603) + dllTempfile);

							// 3b. binding the PInvoke to the native method
							errorCode = RecNativeMethods.LoadLibraryAndCreateImports(dllTempfile, RecStrings.Get(8646));
							RecHelper.TestErrorCode(errorCode);
							if (formattedOutput)
							{
								errorCode = RecNativeMethods.IG_rec_open_api_ex(RecStrings.Get(8673), RecStrings.Get(8706));
							}
							else
							{
								errorCode = RecNativeMethods.IG_rec_open_api(RecStrings.Get(8673), RecStrings.Get(8706));
							}

							// The extracted file is deleted once the engine is opened; the open
							// result is only checked after that, so the file goes away even when
							// opening failed.
							File.Delete(dllTempfile);
						}
					}
					RecHelper.TestErrorCode(errorCode);
				}
				else
				{
					RecHelper.Trace(String.Format(RecStrings.Get(8725), sInstanceCount + 1));
				}
				sInstanceCount++;
			}

			// Without createUnique the CoreObject comes from the base class; with it this instance
			// gets its own context, released in ReleaseObject when other instances remain.
			if (createUnique)
				this.CoreObject = RecContext.CreateUniqueObject();

			RecHelper.Trace(String.Concat(RecStrings.Get(8855), this.CoreObject.Handle));

			this.mModules = new ImGearRecModuleCollection(this.CoreObject);
			this.mOutputManager = new ImGearRecOutputManager(this.CoreObject, this);
			this.mPreprocessingSettings = new ImGearRecPreprocessingSettings(this.CoreObject);
			this.mRecognitionSettings = new ImGearRecRecognitionSettings(this.CoreObject);
			this.mModules.CreateInstances();

			// ignore Asian text for deskew 
			this.Modules.Asian.IgnoreAsianTextForDeskew = true;
			RecHelper.Trace(RecStrings.Get(8918));
		}

		~ImGearRecognition()
		{
			this.ReleaseObject(false);
		}

		public void Dispose()
		{
			ReleaseObject(true);
			GC.SuppressFinalize(this);
		}

		private void ReleaseObject(bool dispose)
		{
			RecHelper.Trace(String.Format(RecStrings.Get(8965), dispose.ToString()));

			bool formattedOutput = this.IsFeatureLicensed(ImGearRecLicenseFeature.FormattedOutput);

			lock (sOpenCloseLock)
			{
				if (mReleased)
					return;
				mReleased = true;

				// Only the last live instance closes the engine; the count is checked before it is
				// decremented, so 1 here means this object is the final one.
				if (1 == sInstanceCount)
				{
					RecHelper.Trace(RecStrings.Get(9072));
					// The progress callback is unregistered before closing so the engine holds no
					// delegate that is about to be collected.
					this.DisableRecognitionEvent(false);
					int closeError = 0;
					try
					{
						if (formattedOutput)
						{
							closeError = RecNativeMethods.IG_rec_close_api_ex();
						}
						else
						{
							closeError = RecNativeMethods.IG_rec_close_api();
						}
					}
					catch (Exception)
					{
						closeError = -1;
					}

					// A close failure is raised only from Dispose; from the finalizer it is
					// swallowed, because throwing on the finalizer thread would end the process.
					if (dispose && (0 != closeError))
					{
						ImGearErrorCodes errorCode = ImGearErrorCodes.NullPointer;
						String errorMessage = "Recognition module wasn't unloaded normaly.";

						ImGearException.ThrowError(errorCode, errorMessage);
					}

				}
				else if (sInstanceCount > 1)
				{
					if (this.CoreObject != null)
					{
						this.CoreObject.ReleaseUniqueObject();
					}
				}

				// Guarded so a second Dispose, or a finalizer after a failed construction, cannot
				// drive the shared count below zero.
				if (sInstanceCount > 0)
				{
					sInstanceCount--;
				}

				RecHelper.Trace(String.Concat(RecStrings.Get(9216), sInstanceCount));
			}
		}


		/// <summary>
		/// Feeds a 1-bit page to the engine row by row. Each row is padded to whole bytes: a width
		/// of 10 pixels gives (10 + 7) / 8 = 2 bytes.
		/// </summary>
		private void BinaryToCompressedG4(ImGearRasterPage page, out IntPtr imageHandle)
		{
			RecImageInfo options;
			options = new RecImageInfo();
			options.Size.X = (uint)page.DIB.Width;
			options.Size.Y = (uint)page.DIB.Height;
			options.Resolution.X = (uint)page.DIB.GetResolutionX();
			options.Resolution.Y = (uint)page.DIB.GetResolutionY();
			// BytesPerRow 0 leaves the row length to the engine, which gets each row through
			// add_row.
			options.BytesPerRow = 0;
			options.BitsPerPixel = 1;
			options.Indexed = -1;

			RecHelper.TestErrorCode(RecNativeMethods.IG_rec_dib_open(this.CoreObject.Handle, ref options));

			int rowSize = ((int)page.DIB.Width + 7) / 8;
			byte[] rowData = new byte[rowSize];
			// One unmanaged row buffer is reused for all rows and freed in the finally block, even
			// when adding a row fails.
			IntPtr pinnedRowData = Marshal.AllocCoTaskMem(rowSize);
			bool blackOnWhite = false;

			// The page counts as black-on-white only when palette entry 0 is pure white; any other
			// palette, or none, makes every row bit-inverted before it is sent.
			if (page.DIB.Palette != null)
				if (page.DIB.Palette.Length != 0)
					if (page.DIB.Palette[0].Red == 255)
						if (page.DIB.Palette[0].Green == 255)
							if (page.DIB.Palette[0].Blue == 255)
								blackOnWhite = true;

			try
			{
				for (int row = 0; row < page.DIB.Height; row++)
				{
					ArrayObject.Copy(page.DIB.GetRaster(row).Content, rowData, 0, rowSize);
					if (!blackOnWhite)
					{
						for (int data = 0; data < rowSize; data++)
							rowData[data] = (byte)~rowData[data];
					}
					Marshal.Copy(rowData, 0, pinnedRowData, rowData.Length);
					RecHelper.TestErrorCode(RecNativeMethods.IG_rec_dib_add_row(this.CoreObject.Handle, pinnedRowData));
				}

				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_dib_close(this.CoreObject.Handle, out imageHandle));
			}
			finally
			{
				Marshal.FreeCoTaskMem(pinnedRowData);
			}
		}

		/// <summary>
		/// Converts any page that is not 1-bit into a System.Drawing bitmap and hands its locked
		/// pixel buffer to the engine. Only 24, 8, 4 and 1 bits per pixel are accepted; anything
		/// else throws.
		/// </summary>
		private void NotBinaryToDIB(ImGearRasterPage page, out IntPtr imageHandle)
		{
			ImGearRectangle rect = page.DIB.GetRectangle();
			Bitmap bitmap = IGSaveRotateFlip.ImGearDIB_to_Bitmap(page.DIB, null, page.ColorProfile, page.ScalingRatio, rect, rect, rect, ImGearInterpolationOptions.GetDefault(ImGearInterpolations.PointSample), ImGearDithering.Matrix, new ImGearRGBQuad(0, 0, 0), 42, 42);

			Rectangle rectangle = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
			BitmapData bitmapData = bitmap.LockBits(rectangle, ImageLockMode.ReadOnly, bitmap.PixelFormat);

			try
			{
				RecImageInfo options;
				options = new RecImageInfo();

				int bpp;
				switch (bitmapData.PixelFormat)
				{
					case PixelFormat.Format24bppRgb:
						bpp = 24;
						// Indexed is 0 for direct RGB and -1 for palette formats.
						options.Indexed = 0;
						break;
					case PixelFormat.Format8bppIndexed:
						bpp = 8;
						options.Indexed = -1;
						break;
					case PixelFormat.Format4bppIndexed:
						bpp = 4;
						options.Indexed = -1;
						break;
					case PixelFormat.Format1bppIndexed:
						bpp = 1;
						options.Indexed = -1;
						break;
					default:
						ImGearException.ThrowError(ImGearErrorCodes.InvalidCVGIP, "DIB with pixle format = " + bitmapData.PixelFormat);
						bpp = 0;
						break;
				}

				options.Size.X = (uint)bitmapData.Width;
				options.Size.Y = (uint)bitmapData.Height;
				options.Resolution.X = (uint)page.DIB.GetResolutionX();
				options.Resolution.Y = (uint)page.DIB.GetResolutionY();
				// Stride is passed on as is, so the engine walks the bitmap's own padded rows.
				options.BytesPerRow = (uint)bitmapData.Stride;
				options.BitsPerPixel = (ushort)bpp;

				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_file_info_use(this.CoreObject.Handle, RecFileInfoPageNumber.First, RecFileInfoPageCount.Single, RecFileInfoBuffer.None));
				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_image_open(this.CoreObject.Handle, bitmapData.Scan0, ref options, out imageHandle));

				if (bpp == 8)
				{
					ImGearColorSpace colorSpace = page.DIB.ColorSpace;
					// Gray 8-bit images drop their palette so the engine treats the values as gray
					// levels.
					if (colorSpace.Color == ImGearColorSpaceIDs.Gray)
					{
						RecHelper.TestErrorCode(RecNativeMethods.IG_rec_image_palette_clear(imageHandle, IntPtr.Zero));
						return;
					}
					// 256 entries of three bytes each, R, G, B, giving 768 bytes; the loop assumes
					// the bitmap palette has 256 entries.
					byte[] palette = new byte[768];
					for (int i = 0; i < palette.Length; i += 3)
					{
						palette[i] = bitmap.Palette.Entries[i / 3].R;
						palette[i + 1] = bitmap.Palette.Entries[i / 3].G;
						palette[i + 2] = bitmap.Palette.Entries[i / 3].B;
					}
					RecHelper.TestErrorCode(RecNativeMethods.IG_rec_image_palette_set(imageHandle, palette));
				}
			}
			finally
			{
				bitmap.UnlockBits(bitmapData);
				bitmap.Dispose();
			}
		}


		/// <summary>
		///  Set/Unset event handler for Progress event
		/// </summary>
		/// <param name="value">true for registaring, false for unregistering</param>
		internal void DisableRecognitionEvent(bool value)
		{
			if (value)
			{
				// The delegate is kept in a field so the garbage collector cannot collect it while
				// native code still holds the function pointer.
				mProgressCallback = new RecProgressCallback(ActionProgress);
				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_progress_set(this.CoreObject.Handle, mProgressCallback, System.IntPtr.Zero));
			}
			else
			{
				if (mProgressCallback != null)
				{
					// The field is cleared even when unregistering fails, and only then is the
					// error raised, so a later call does not try to unregister again.
					int errorCode = RecNativeMethods.IG_rec_progress_set(this.CoreObject.Handle, null, System.IntPtr.Zero);
					mProgressCallback = null;
					RecHelper.TestErrorCode(errorCode);
				}
			}
		}


		/// <summary>
		/// 	Used by Progress event
		/// </summary>
		private int ActionProgress(ref RecProgressInfo mEvent, IntPtr userInfo)
		{
			ImGearRecProcess process = ImGearRecProcess.UNKNOWN;

			try
			{
				// The engine may report a process number outside the managed enum; UNKNOWN is kept
				// in that case.
				process = (ImGearRecProcess)mEvent.Process;
			}
			catch { }

			ImGearRecProgressEventArgs e = new ImGearRecProgressEventArgs(process, mEvent.Percent);

			if (mProgressEvent != null)
				mProgressEvent(this, e);

			// The engine reads 1 as a request to abort recognition and 0 as continue.
			return (e.Abort) ? 1 : 0;
		}


		/// <summary>
		/// Imports a raster page for recognition.
		/// </summary>
		/// <param name="page">Input ImGearRasterPage object to be imported.</param>
		/// <returns>Returns ImGearRecPage</returns>
		public ImGearRecPage ImportPage(ImGearRasterPage page)
		{
			// A page needs a resolution on both axes and must be at least 2 pixels on each side; a
			// 1 x N page is refused.
			if (page.DIB.GetResolutionX() == 0 || page.DIB.GetResolutionY() == 0)
			{
				ImGearException.ThrowError(ImGearErrorCodes.ResolutionUndefined);
			}

			if (page.DIB.Width <= 1 || page.DIB.Height <= 1)
			{
				Object[] error_args = { page.DIB.Width, page.DIB.Height };

				ImGearException.ThrowError(ImGearErrorCodes.AoiUndefined, "{0}x{1}", error_args);
			}

			RecHelper.Trace(RecStrings.Get(9401));

			IntPtr image;
			// 1-bit pages take the row-by-row path; all others go through a bitmap.
			if (page.DIB is ImGearBinaryDIB)
			{
				BinaryToCompressedG4(page, out image);
			}
			else
			{
				NotBinaryToDIB(page, out image);
			}

			RecHelper.Trace(RecStrings.Get(9480));

			return new ImGearRecPage(this.CoreObject, this, image);
		}


		/// <summary>
		/// Checks if feature is licensed.
		/// </summary>
		/// <param name="feature">ImGearRecLicenseFeature</param>
		/// <returns>true if features is licensed else false</returns>
		public bool IsFeatureLicensed(ImGearRecLicenseFeature feature)
		{
			return MachineConfiguration.HasFeature(feature);
		}

		/// <summary>
		/// Loads rec settings by file name.
		/// <param name="path"> String containing the name of an ini file containing recognition settings.</param>
		/// </summary>
		public void LoadSettings(String path)
		{
			RecHelper.TestErrorCode(RecNativeMethods.IG_rec_load_settings(this.CoreObject.Handle, path));
		}

		/// <summary>
		/// Saves current rec settings by file name.
		/// <param name="path"> String containing the name of an ini file the recognition settings are saved to.</param>
		/// </summary>
		public void SaveSettings(String path)
		{
			RecHelper.TestErrorCode(RecNativeMethods.IG_rec_save_settings(this.CoreObject.Handle, path));
		}

		/// <summary>
		/// Sets all Recognition Settings to their default values.
		/// </summary>
		public void ResetToDefaultSettings()
		{
			int errorCode = RecNativeMethods.IG_rec_set_default_settings(this.CoreObject.Handle);

			// ignore Asian text for deskew 
			this.Modules.Asian.IgnoreAsianTextForDeskew = true;

			RecHelper.TestErrorCode(errorCode);
		}

		/// <summary>
		/// Gets recognition time-out.
		/// Returns Timeout in milliseconds.
		/// </summary>
		public int GetTimeout()
		{
			UInt32 timeout = 0;

			RecHelper.TestErrorCode(RecNativeMethods.IG_rec_get_timeout(this.CoreObject.Handle, ref timeout));

			// The native timeout is unsigned; values above int.MaxValue come back negative.
			return (int)timeout;
		}

		/// <summary>
		/// Sets recognition time-out.
		/// <param name="timeout">Time in milliseconds that recognition is allowed to take.</param>
		/// </summary>
		public void SetTimeout(int timeout)
		{
			// A negative timeout becomes a very large unsigned value when cast.
			RecHelper.TestErrorCode(RecNativeMethods.IG_rec_set_timeout(this.CoreObject.Handle, (UInt32)timeout));
		}


		/// <summary>
		/// Gets collection of all Recognition Modules.
		/// <returns>
		/// Returns Collection of the Recognition Modules.
		/// </returns>
		/// </summary>
		public ImGearRecModuleCollection Modules
		{
			get { return this.mModules; }
		}

		/// <summary>
		/// Gets settings for Recognition Output Manager
		/// </summary>
		public ImGearRecOutputManager OutputManager
		{
			get { return this.mOutputManager; }
		}

		/// <summary>
		/// Gets collection of the Recognition Preprocessing Settings.
		/// </summary>
		public ImGearRecPreprocessingSettings Preprocessing
		{
			get { return this.mPreprocessingSettings; }
		}

		/// <summary>
		/// Gets collection of the Recognition Settings.
		/// </summary>
		public ImGearRecRecognitionSettings Recognition
		{
			get { return this.mRecognitionSettings; }
		}

		/// <summary>
		/// Occurs several times during the period of OCR recognition, providing information about current OCR state. SEE ALSO ImGearRecProgressEventArgs
		/// </summary>
		public event ImGearRecProgressEventHandler Progress
		{
			add
			{
				// Lock-free add: the handler is combined with a snapshot and swapped in only if
				// nobody changed the field meanwhile; otherwise it retries with the newer value.
				ImGearRecProgressEventHandler currentProgressEvent = mProgressEvent;
				ImGearRecProgressEventHandler tempMyProgressEvent;

				do
				{
					tempMyProgressEvent = currentProgressEvent;
					ImGearRecProgressEventHandler newMyProgressEvent = (ImGearRecProgressEventHandler)Delegate.Combine(tempMyProgressEvent, value);
					currentProgressEvent = Interlocked.CompareExchange(ref this.mProgressEvent, newMyProgressEvent, tempMyProgressEvent);
				} while ((object)currentProgressEvent != (object)tempMyProgressEvent);
			}

			remove
			{
				// Same compare-and-swap loop as add, so concurrent subscribe and unsubscribe never
				// lose a handler.
				ImGearRecProgressEventHandler currentProgressEvent = mProgressEvent;
				ImGearRecProgressEventHandler tempMyProgressEvent;

				do
				{
					tempMyProgressEvent = currentProgressEvent;
					ImGearRecProgressEventHandler newMyProgressEvent = (ImGearRecProgressEventHandler)Delegate.Remove(tempMyProgressEvent, value);
					currentProgressEvent = Interlocked.CompareExchange(ref mProgressEvent, newMyProgressEvent, tempMyProgressEvent);
				} while ((object)currentProgressEvent != (object)tempMyProgressEvent);
			}
		}
	}
	#endregion


	#region ImGearRecProgressEventArgs

	/********************************************************************************/
	/// 
	/// <summary>
	/// This class carries progress information from the recognition engine to .NET.
	/// Object of this type is an argument for OnProgress events.
	/// </summary>
	/// 
	/********************************************************************************/
	public sealed class ImGearRecProgressEventArgs : EventArgs
	{
		private readonly ImGearRecProcess mProcess = ImGearRecProcess.UNKNOWN;
		private readonly int mPercent = 0;
		private bool mAbort = false;


		internal ImGearRecProgressEventArgs(ImGearRecProcess process, int percent)
		{
			mProcess = process;
			mPercent = percent;
		}

		/// <summary>
		/// Gets current processed process.
		/// <returns>
		/// Returns the ImGearRecProcess number.
		/// </returns>
		/// </summary>
		public ImGearRecProcess Process
		{
			get { return this.mProcess; }
		}

		/// <summary>
		/// 	Returns current recognition progress in a percents.
		/// </summary>
		public int Percent
		{
			get { return this.mPercent; }
		}

		/// <summary>
		/// 	Abort recognition if you set true for this property.
		/// </summary>
		public bool Abort
		{
			get { return this.mAbort; }
			set { this.mAbort = value; }
		}
	}
	#endregion


	#region ImGearRecOutputManager

	public sealed class ImGearRecOutputManager : ImGearRecSettingsCollectionObjectBase
	{
		private readonly ImGearRecognition mParent;
		internal static int sWriteStreamKey = 0;
		private ImGearRecCodePageCollection mCodePages = new ImGearRecCodePageCollection();
		private ImGearRecOutputFormatCollection mOutputFormats = new ImGearRecOutputFormatCollection();

		internal ImGearRecOutputManager(RecContext config, ImGearRecognition rec)
		{
			this.CoreObject = config;
			this.mParent = rec;
			// A machine licensed only for Asian recognition starts with UTF-8 output.
			if (MachineConfiguration.HasFeature(ImGearRecLicenseFeature.AsianOcr))
				if (!MachineConfiguration.HasFeature(ImGearRecLicenseFeature.Ocr))
					this.CodePage = "UTF-8";
		}


		/// <summary>
		/// Opens the document stored at the specified path.
		/// <param name="dataFilePath">Path of the document to open.</param>
		/// <returns>Returns ImGearRecDocument, the document that is opened.</returns>
		/// </summary>
		public ImGearRecDocument OpenDocument(String dataFilePath)
		{
			if (!MachineConfiguration.HasFeature(ImGearRecLicenseFeature.FormattedOutput))
			{
				ImGearException.ThrowError(ImGearErrorCodes.NotLicensed, "ImGearRecOutputManager.OpenDocument", 0);
			}

			// Only null is refused here; an empty path is passed to the engine.
			if (dataFilePath == null)
			{
				ImGearException.ThrowError(ImGearErrorCodes.InvalidParameter, "Data file path cannot be empty or null string", 0);
			}

			IntPtr documentHandle = IntPtr.Zero;

			RecHelper.TestErrorCode(RecNativeMethods.IG_rec_document_open(this.CoreObject.Handle, dataFilePath, out documentHandle));

			return new ImGearRecDocument(this.CoreObject, documentHandle, dataFilePath, false);
		}


		/// <summary>
		/// Creates a new document.
		/// <param name="dataFilePath">Path of the document. If null or empty, a temporary file is used.</param>
		/// <returns>Returns ImGearRecDocument, the document that is created.</returns>
		/// </summary>
		public ImGearRecDocument CreateDocument(String dataFilePath)
		{
			if (!MachineConfiguration.HasFeature(ImGearRecLicenseFeature.FormattedOutput))
			{
				ImGearException.ThrowError(ImGearErrorCodes.NotLicensed, "ImGearRecOutputManager.OpenDocument", 0);
			}

			String PathFile;
			bool tempFile;

			// A null or empty path makes a temporary file, which the document is told it owns.
			if (dataFilePath == null || dataFilePath == "")
			{
				PathFile = Path.GetTempFileName();
				tempFile = true;
			}
			else
			{
				PathFile = dataFilePath;
				tempFile = false;
			}

			// Create document with default parameters
			IntPtr documentHandle = IntPtr.Zero;
			RecHelper.TestErrorCode(RecNativeMethods.IG_rec_document_create(this.CoreObject.Handle, PathFile, out documentHandle, 0));

			return new ImGearRecDocument(this.CoreObject, documentHandle, PathFile, tempFile);
		}


		/// <summary>
		/// Saves document to the file.
		/// </summary>
		public void WriteDocument(ImGearRecDocument document, String path)
		{
			// A null or already closed document is skipped silently.
			if (document == null)
				return;

			if (document.Handle == IntPtr.Zero)
				return;

			ImageGear.Core.ImGearLicense.IncreaseInstances(true);

			TrackCurrentSettingsEvents();

			try
			{
				// Progress events are reported only while the document is being written, and are
				// removed in the finally block even if writing fails.
				this.mParent.DisableRecognitionEvent(true);

				// Locked on the document so two threads cannot close the same handle together.
				lock (document)
				{
					RecHelper.TestErrorCode(RecNativeMethods.IG_rec_document_close(this.CoreObject.Handle, document.Handle, path));
					// The page count is released only after the native close succeeds.
					ImageGear.Core.ImGearLicense.DecreaseInstances(ImageGear.Core.ImGearLicenseFeature.Page, document.PageCount);
				}
			}
			finally
			{
				this.mParent.DisableRecognitionEvent(false);
			}
		}



		/// <summary>
		/// Converts a code page value to a Unicode value.
		/// <param name="value"> </param>
		/// <returns>Returns Unicode character.</returns>
		/// </summary>
		public char ConvertCodePageToUnicode(byte value)
		{
			char mappedChar;
			UInt32 number = 1;

			// Converts exactly one byte; number is the count passed to the engine.
			RecHelper.TestErrorCode(RecNativeMethods.IG_rec_out_code_to_unicode(this.CoreObject.Handle, ref value, ref number, out mappedChar));

			return mappedChar;
		}

		/// <summary>
		/// Converts a Unicode value to a code page value.
		/// <param name="value"> </param>
		/// <returns>Returns code page value.</returns>
		/// </summary>
		public byte ConvertUnicodeToCodePage(char value)
		{
			byte mappedByte;
			UInt32 number = 1;

			RecHelper.TestErrorCode(RecNativeMethods.IG_rec_out_unicode_to_code(this.CoreObject.Handle, value, out mappedByte, ref number));

			return mappedByte;
		}


		/// <summary>
		/// Gets and sets the format used to write OCR data files.
		/// </summary>
		public String Format
		{
			get
			{
				StringBuilder buffer = new StringBuilder(256);

				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_out_get_format(this.CoreObject.Handle, buffer, buffer.Capacity));

				return buffer.ToString();
			}

			set
			{
				// ESOP formats are refused on set, and also left out of Formats.
				if (ImGearRecOutputFormatCollection.IsFormatExcluded(value))
				{
					ImGearException.ThrowError(ImGearErrorCodes.InvalidParameter, "Format of key:{0} with value:{1} is find invalid.", 0);
					return;
				}

				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_out_set_format(this.CoreObject.Handle, value));
			}
		}

		/// <summary>
		/// Gets and Sets code page name.
		/// <returns>
		/// <para>Returns code page's name.</para>
		/// </returns>
		/// </summary>
		public String CodePage
		{
			get
			{
				StringBuilder buffer = new StringBuilder(256);

				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_out_get_codepage(this.CoreObject.Handle, buffer, buffer.Capacity));

				return buffer.ToString();
			}

			set
			{
				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_out_set_codepage(this.CoreObject.Handle, value));
			}
		}


		/// <summary>
		/// 	Specifies or retrieves a CGIP level encoded as an ImGearRecOutputLevel_ value.
		/// </summary>
		public ImGearRecOutputLevel Level
		{
			get
			{
				ImGearRecOutputLevel cgipLevel = ImGearRecOutputLevel.AUTO;
				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_out_get_level(this.CoreObject.Handle, out cgipLevel));
				return cgipLevel;
			}
			set
			{
				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_out_set_level(this.CoreObject.Handle, value));
			}
		}

		/// <summary>
		/// Specifies or retrieves the character used when no recognized character exists for a code page point.
		/// </summary>
		public char MissingSymbol
		{
			get
			{
				char character;

				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_out_get_missing_symbol(this.CoreObject.Handle, out character));

				return character;
			}
			set
			{
				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_out_set_missing_symbol(this.CoreObject.Handle, value));
			}
		}

		/// <summary>
		/// Specifies or retrieves the character used for rejected characters.
		/// </summary>
		public char RejectionSymbol
		{
			get
			{
				char character;

				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_out_get_small_char_subst(this.CoreObject.Handle, out character));

				return character;
			}
			set
			{
				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_out_set_small_char_subst(this.CoreObject.Handle, value));
			}
		}

		/// <summary>
		/// 	Get characters absent in chosen code page.
		/// </summary>
		/// <returns>
		/// Returns string of characters absent in chosen code page
		/// </returns>
		public String OutOfCodePageCharacters
		{
			get
			{
				StringBuilder buffer = new StringBuilder(256);
				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_out_get_oocp_chars(this.CoreObject.Handle, buffer, buffer.Capacity));
				return buffer.ToString();
			}
		}


		/// <summary>
		/// Collection of code pages which are available for current instance of recognition module.
		/// </summary>
		public ImGearRecCodePageCollection CodePages
		{
			get { return this.mCodePages; }
		}

		/// <summary>
		/// Collection of names of recognition formatted output formats available for the ImGearRecognition instance with which this object is associated.
		/// </summary>
		public ImGearRecOutputFormatCollection Formats
		{
			get { return this.mOutputFormats; }
		}


		/// <summary>
		/// Writes the recognized text of the specified page into the specified file.
		/// </summary>
		/// <param name="page">Page containing the recognized text to be written.</param>
		/// <param name="file">Name of the file to be written.</param>
		public void WriteDirectText(ImGearRecPage page, String file)
		{
			ImageGear.Core.ImGearLicense.IncreaseInstances(true);

			TrackCurrentSettingsEvents();

			IntPtr[] pages = new IntPtr[1];
			pages[0] = page.Handle;

			RecHelper.TestErrorCode(RecNativeMethods.IG_rec_display_file_pages_text(this.CoreObject.Handle, pages, pages.Length, file));

		}

		/// <summary>
		/// Writes the recognized text of the specified pages into the specified file.
		/// </summary>
		/// <param name="pages">Array of pages containing the recognized text to be written.</param>
		/// <param name="file">Name of the file to be written.</param>
		public void WriteDirectText(ImGearRecPage[] pages, String file)
		{
			ImageGear.Core.ImGearLicense.IncreaseInstances(true);

			TrackCurrentSettingsEvents();

			IntPtr[] recPages = new IntPtr[pages.Length];

			for (int i = 0; i < pages.Length; i++)
			{
				recPages[i] = pages[i].Handle;
			}


			RecHelper.TestErrorCode(RecNativeMethods.IG_rec_display_file_pages_text(this.CoreObject.Handle, recPages, recPages.Length, file));

		}

		/// <summary>
		/// Writes the recognized text of the specified page into the specified stream.
		/// </summary>
		/// <param name="page">Page containing the recognized text to be written.</param>
		/// <param name="toStream">Stream to which information should be written.</param>
		public void WriteDirectText(ImGearRecPage page, System.IO.Stream toStream)
		{
			ImageGear.Core.ImGearLicense.IncreaseInstances(true);

			TrackCurrentSettingsEvents();

			IntPtr[] recPages = new IntPtr[1];
			recPages[0] = page.Handle;

			// The engine writes only to files, so text goes to a random temporary file that is
			// copied into the stream and then deleted.
			String fileName = Path.GetTempPath() + Path.GetRandomFileName();

			try
			{
				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_display_file_pages_text(this.CoreObject.Handle, recPages, recPages.Length, fileName));

				int bufferSize = 4096;
				int bytesReadNow;
				byte[] buffer = new byte[bufferSize];

				using (FileStream stream = File.OpenRead(fileName))
				{
					// The stream is first made long enough for the new data, so it must support
					// SetLength and be seekable.
					toStream.SetLength(toStream.Position + stream.Length);
					while ((bytesReadNow = stream.Read(buffer, 0, bufferSize)) > 0)
						toStream.Write(buffer, 0, bytesReadNow);
				}
			}
			finally
			{
				if (File.Exists(fileName))
					File.Delete(fileName);
			}
		}

		/// <summary>
		/// Writes the recognized text of the specified pages into the specified stream.
		/// </summary>
		/// <param name="pages">Pages containing the recognized text to be written.</param>
		/// <param name="toStream">Stream to which information should be written.</param>
		public void WriteDirectText(ImGearRecPage[] pages, System.IO.Stream toStream)
		{
			ImageGear.Core.ImGearLicense.IncreaseInstances(true);

			TrackCurrentSettingsEvents();

			IntPtr[] recPages = new IntPtr[pages.Length];

			for (int i = 0; i < pages.Length; i++)
			{
				recPages[i] = pages[i].Handle;
			}

			String fileName = Path.GetTempPath() + Path.GetRandomFileName();

			try
			{
				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_display_file_pages_text(this.CoreObject.Handle, recPages, recPages.Length, fileName));

				int bufferSize = 4096;
				int bytesReadNow;
				byte[] buffer = new byte[bufferSize];

				using (FileStream stream = File.OpenRead(fileName))
				{
					toStream.SetLength(toStream.Position + stream.Length);
					while ((bytesReadNow = stream.Read(buffer, 0, bufferSize)) > 0)
						toStream.Write(buffer, 0, bytesReadNow);
				}
			}
			finally
			{
				if (File.Exists(fileName))
					File.Delete(fileName);
			}
		}


		/// <summary>
		/// 	Gets or sets a mode for direct text writing.
		/// </summary>
		public ImGearRecDirectTextFormat DirectTextFormat
		{
			get
			{
				ImGearRecDirectTextFormat format;
				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_display_get_direct_text_format(this.CoreObject.Handle, out format));
				return format;
			}
			set
			{
				RecHelper.TestErrorCode(RecNativeMethods.IG_rec_display_set_direct_text_format(this.CoreObject.Handle, value));
			}
		}
	}
	#endregion


	#region ImGearRecCodePageCollection

	public sealed class ImGearRecCodePageCollection
	{
		private ArrayList mCodePages = new ArrayList();

		internal ImGearRecCodePageCollection() { }


		/// <summary>
		/// Loaded on first use from the engine's code page list and then cached; an empty result
		/// tries again on each access.
		/// </summary>
		private void Init()
		{
			if (mCodePages.Count == 0)
			{
				StringBuilder keyBuffer = new StringBuilder(256);
				int errorCode = RecNativeMethods.IG_rec_out_codepage_iterate_first(keyBuffer, keyBuffer.Capacity);

				// Iteration ends on the first nonzero code from iterate_first or iterate_next; a
				// failure from get_item throws instead.
				while (errorCode == 0)
				{
					string key = keyBuffer.ToString();

					ImGearRecOutputCodePageType codePageType;
					// The key buffer is reused for the description, so the key is copied to a
					// string first.
					errorCode = RecNativeMethods.IG_rec_out_codepage_get_item(key, keyBuffer, keyBuffer.Capacity, out codePageType);
					RecHelper.TestErrorCode(errorCode);

					string value = keyBuffer.ToString();

					ImGearRecCodePage newCodePage = new ImGearRecCodePage(key, value, codePageType);
					int index = mCodePages.Add(newCodePage);

					errorCode = RecNativeMethods.IG_rec_out_codepage_iterate_next(keyBuffer, keyBuffer.Capacity);
				}
			}
		}

		/// <summary>
		/// Overloaded property, returning ImGearRecCodePage
		/// <param name="index">Index into collection.</param>
		/// <returns>
		/// <para>Returns ImGearRecCodePage object from defined index.</para>
		/// </returns>
		/// </summary>
		public ImGearRecCodePage this[int index]
		{
			get
			{
				this.Init();

				return (ImGearRecCodePage)mCodePages[index];
			}
		}

		/// <summary>
		/// 	The count of objects in this collection.
		/// </summary>
		public int Count
		{
			get
			{
				this.Init();

				return mCodePages.Count;
			}
		}
	}

	#endregion
	#region ImGearRecCodePage

	public struct ImGearRecCodePage
	{
		private String mName;
		private String mDescription;
		private ImGearRecOutputCodePageType mType;

		internal ImGearRecCodePage(String name, String description, ImGearRecOutputCodePageType type)
		{
			this.mName = name;
			this.mDescription = description;
			this.mType = type;
		}


		/// <summary>
		/// Returns name of the code page..
		/// <returns>
		/// <para>Returns name.</para>
		/// </returns>
		/// </summary>
		public String Name
		{
			get { return this.mName; }
		}

		/// <summary>
		/// Returns description of the string.
		/// <returns>
		/// <para>Returns Returns description of the string.</para>
		/// </returns>
		/// </summary>
		public String Description
		{
			get { return this.mDescription; }
		}

		public ImGearRecOutputCodePageType Type
		{
			get { return this.mType; }
		}
	}

	#endregion


	#region ImGearRecOutputFormatCollection

	public sealed class ImGearRecOutputFormatCollection
	{
		private ArrayList mOutputFormats = new ArrayList();

		internal ImGearRecOutputFormatCollection() { }


		internal static bool IsFormatExcluded(String value)
		{
			if ((value == "RTF/ESOP") || (value == "PDF/ESOP") || (value == "XML/ESOP") || (value == "HTML/ESOP"))
				return true;
			else
				return false;
		}

		/// <summary>
		/// Same caching as the code page list; excluded ESOP formats are skipped and never appear.
		/// </summary>
		private void Init()
		{
			if (mOutputFormats.Count == 0)
			{
				StringBuilder keyBuffer = new StringBuilder(256);
				int errorCode = RecNativeMethods.IG_pagexport_output_format_iterate_first(keyBuffer, keyBuffer.Capacity);

				while (errorCode == 0)
				{
					string key = keyBuffer.ToString();

					if (!ImGearRecOutputFormatCollection.IsFormatExcluded(key))
					{
						RecOutputFormatDetails value = new RecOutputFormatDetails();

						errorCode = RecNativeMethods.IG_pagexport_output_format_get_details(key, out value);
						RecHelper.TestErrorCode(errorCode);

						ImGearRecOutputFormat newFormat = new ImGearRecOutputFormat(key, value.ExtensionName);
						int index = mOutputFormats.Add(newFormat);
					}
					errorCode = RecNativeMethods.IG_pagexport_output_format_iterate_next(keyBuffer, keyBuffer.Capacity);
				}
			}
		}

		/// <summary>
		/// Overloaded property, returning ImGearRecOutputFormat
		/// <param name="index">Index into collection.</param>
		/// <returns>
		/// <para>Returns ImGearRecOutputFormat object from defined index.</para>
		/// </returns>
		/// </summary>
		public ImGearRecOutputFormat this[int index]
		{
			get
			{
				this.Init();

				return (ImGearRecOutputFormat)mOutputFormats[index];
			}
		}

		/// <summary>
		/// 	The count of objects in this collection.
		/// </summary>
		public int Count
		{
			get
			{
				this.Init();

				return mOutputFormats.Count;
			}
		}
	}
	#endregion


	#region ImGearRecOutputFormat
	public struct ImGearRecOutputFormat
	{
		private String mName;
		private String mFileExtension;


		internal ImGearRecOutputFormat(String name, String defaultFileExtension)
		{
			this.mName = name;
			this.mFileExtension = defaultFileExtension;
		}


		/// <summary>
		/// Returns the name of the output format.
		/// </summary>
		public String Name
		{
			get { return this.mName; }
		}

		/// <summary>
		/// Returns the default file extension of the output format.
		/// </summary>
		public String DefaultFileExtension
		{
			get { return this.mFileExtension; }
		}
	}
	#endregion
}
