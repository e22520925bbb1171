/*
 * Gives image-level operations on an ImGearRecPage, and every call reaches the engine through the
 * owning page's handle, so Page must be set before any method runs. Width, height, resolution and
 * row layout are cached copies that UpdateProperties refreshes after operations that can change
 * the geometry. Deskew, orientation and preprocessing save the zone collection's page state before
 * the engine step and reload it afterwards. Export reads the engine's scanlines one row at a time
 * into a new ImGearRasterPage, converting the bit depth as it goes.
 */
using ImageGear.Core;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ImageGear.Recognition
{
    /// <summary>
    /// The image associated with page
    /// </summary>
    public sealed class ImGearRecImage : ImGearRecSettingsCollectionObjectBase
	{
		/// <summary>
		/// The owning page, set through Page by ImGearRecPage's constructor. Every engine call
		/// reads page.Pagehandle at call time, so the handle swap in ReduceToBitonal is seen here
		/// at once.
		/// </summary>
		private ImGearRecPage page;
		/// <summary>
		/// This field and the five below it are filled only by UpdateProperties. They go stale if
		/// the image changes without that call.
		/// </summary>
		private int width;
		private int height;
		private int xres;
		private int yres;
		private int bytesPerLine;
		private int bitsPerPixel;
		#region  Construction

		internal ImGearRecImage(RecLicenseKey lickey)
		{
			m_LicKey = lickey;
		}
		#endregion

		internal ImGearRecPage Page
		{
			set { page = value; }
		}

		/// <summary>
		/// Update width,height,xres,yres,bytesPerLine,bitsPerPixel from the underlying API.
		/// </summary>


		internal void UpdateProperties()
		{
			ApiTypes.RecRdrPageInformation_s recRdrPageInformation_s;
			recRdrPageInformation_s = default(ApiTypes.RecRdrPageInformation_s);
			// Queries the CURRENT (processed) image, not the original, so the cached values follow
			// deskew, orientation and bitonal reduction.
			RecHelper.CheckError(RecApi.
				m_pfnRecPageGetInfo(m_LicKey.RecEngine, 
				page.Pagehandle,
				ApiTypes.RecRdrImgMode.RECO_RIMG_MODE_CURRENT,
				ref recRdrPageInformation_s));
			this.width = (int)recRdrPageInformation_s.size.width;
			this.height = (int)recRdrPageInformation_s.size.height;
			this.xres = (int)recRdrPageInformation_s.resolution.x_res;
			this.yres = (int)recRdrPageInformation_s.resolution.y_res;
			this.bytesPerLine = (int)recRdrPageInformation_s.bytes_per_line;
			this.bitsPerPixel = recRdrPageInformation_s.bits_per_pixel;
		}


		/// <summary>
		/// Page width
		/// </summary>
		/// <value>The width.</value>
		public int Width
		{
			get
			{
				return this.width;
			}
		}

		
		/// <summary>
		/// Page height
		/// </summary>
		/// <value>The height.</value>
		public int Height
		{
			get
			{
				return this.height;
			}
		}

		
		/// <summary>
		/// Image x resolution
		/// </summary>
		/// <value>The x res.</value>
		public int XRes
		{
			get
			{
				return this.xres;
			}
		}

		
		/// <summary>
		/// Image y resolution
		/// </summary>
		/// <value>The y res.</value>
		public int YRes
		{
			get
			{
				return this.yres;
			}
		}

		
		/// <summary>
		/// Bytes a line in the the image associated with the page.
		/// </summary>
		/// <value>The bytes per line.</value>
		public int BytesPerLine
		{
			get
			{
				return this.bytesPerLine;
			}
		}

		
		/// <summary>
		/// Bits the per pixel of the image associated with the page.
		/// </summary>
		/// <value>The bits per pixel.</value>
		public int BitsPerPixel
		{
			get
			{
				return this.bitsPerPixel;
			}
		}


		public void Clear(ImGearRectangle rect)
		{
			ApiTypes.sIGRect_s sShaperRect_s;
			sShaperRect_s = default(ApiTypes.sIGRect_s);
			// The rectangle is converted to the engine's struct, and that area of the current
			// image is cleared.
			RecHelper.ConvertRectangleToAPIRectangle(rect, ref sShaperRect_s);
			RecHelper.CheckError(RecApi.m_pfnRecPageClearRect
				(m_LicKey.RecEngine, page.Pagehandle, ref sShaperRect_s));
		}

		
		public void Deskew(int slope)
		{
			// Zones are saved before and reloaded after the engine step. UpdateProperties runs
			// last because deskewing can change the image size.
			page.Zones.SavePageState();
			RecHelper.CheckError(RecApi.m_pfnPageDeskew
				(m_LicKey.RecEngine, page.Pagehandle, slope));
			page.Zones.LoadPageState();
			UpdateProperties();
		}

		
		public void Deskew3D()
		{
			page.Zones.SavePageState();
			RecHelper.CheckError(RecApi.m_pfnPageDeskew3D
				(m_LicKey.RecEngine, page.Pagehandle));
			page.Zones.LoadPageState();
			UpdateProperties();
		}

		
		public bool DetectBlankPage()
		{
			int num = 0;
			RecHelper.CheckError(RecApi.m_pfnPageDetectIsBlank
				(m_LicKey.RecEngine, page.Pagehandle, out num));
			// Any non-zero engine flag counts as blank.
			return num != 0;
		}

		
		public void Despeckle()
		{
			RecHelper.CheckError(RecApi.m_pfnPageDespeckle
				(m_LicKey.RecEngine, page.Pagehandle));
		}

		
		public void DetectSkew(out int slope, out ImGearRecOrientationMode orientation)
		{
			// Only reports the slope and orientation; it does not change the image.
			RecHelper.CheckError(RecApi.m_pfnPageDetectSkew
				(m_LicKey.RecEngine, page.Pagehandle, out slope, out orientation));
		}


		internal ImGearRGBQuad[] InternalReadPalette()
		{
			// The 768 bytes hold 256 RGB triplets. Entry i/3 takes bytes i, i+1 and i+2, so bytes
			// 6 to 8 fill entry 2.
			byte[] array = new byte[768];
			ImGearRGBQuad[] array2 = new ImGearRGBQuad[256];
			RecHelper.CheckError(RecApi.m_pfnPageGetPalette
				(m_LicKey.RecEngine, this.page.Pagehandle, ApiTypes.RecRdrImgMode.RECO_RIMG_MODE_CURRENT, array));
			for (int i = 0; i < array.Length; i += 3)
			{
				array2[i / 3].Red = array[i];
				array2[i / 3].Green = array[i + 1];
				array2[i / 3].Blue = array[i + 2];
			}
			return array2;
		}


		/// <summary>
		/// Export page as a ImGearRasterPage object
		/// </summary>
		/// <returns>Exported ImGearRasterPage object.</returns>
		public ImGearRasterPage Export()
		{
			int[] array;
			int hasPalette = 0;
			ImGearColorSpace colorSpace;
			// Bit depth picks the layout. 1 bit is paletted, 4 bits is gray, 8 bits is paletted or
			// gray depending on the engine's palette flag, and 24 bits is three 8-bit RGB
			// channels. Any other depth throws.
			if (this.bitsPerPixel == 1)
			{
				array = new int[]
				{
					this.bitsPerPixel
				};
				colorSpace = new ImGearColorSpace(ImGearColorSpaceIDs.IG_CSPACE_ID_PALETTED);
			}
			else if (this.bitsPerPixel == 4)
			{
				array = new int[]
				{
					this.bitsPerPixel
				};
				colorSpace = new ImGearColorSpace(ImGearColorSpaceIDs.IG_CSPACE_ID_GRAY);
			}
			else if (this.bitsPerPixel == 8)
			{
				array = new int[]
				{
					this.bitsPerPixel
				};
				RecHelper.CheckError(RecApi.m_pfnRecPageHasPalette
					(m_LicKey.RecEngine, this.page.Pagehandle, ApiTypes.RecRdrImgMode.RECO_RIMG_MODE_CURRENT, out hasPalette));
				if (hasPalette != 0)
				{
					colorSpace = new ImGearColorSpace(ImGearColorSpaceIDs.IG_CSPACE_ID_PALETTED);
				}
				else
				{
					colorSpace = new ImGearColorSpace(ImGearColorSpaceIDs.IG_CSPACE_ID_GRAY);
				}
			}
			else
			{
				if (this.bitsPerPixel != 24)
				{
					ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_FILE_FORMAT, RecLocStrings.GetString(10457), this.bitsPerPixel);
					return null;
				}
				array = new int[]
				{
					8,
					8,
					8
				};
				colorSpace = new ImGearColorSpace(ImGearColorSpaceIDs.IG_CSPACE_ID_RGB);
			}
			// Resolution is stored in inches as XRes/1 and YRes/1.
			ImGearRasterPage eximGearPage = new ImGearRasterPage(this.width, this.height, colorSpace, array, true);
			eximGearPage.DIB.ImageResolution.Units = ImGearResolutionUnits.INCHES;
			eximGearPage.DIB.ImageResolution.XNumerator = this.xres;
			eximGearPage.DIB.ImageResolution.XDenominator = 1;
			eximGearPage.DIB.ImageResolution.YNumerator = this.yres;
			eximGearPage.DIB.ImageResolution.YDenominator = 1;
			// When the new DIB is an ImGearPalDIB, it first gets a two-entry black and white
			// palette. For 8-bit images with an engine palette, the next step replaces it with all
			// 256 engine entries.
			if (eximGearPage.DIB is ImGearPalDIB)
			{
				eximGearPage.DIB.Palette = new ImGearRGBQuad[]
				{
					new ImGearRGBQuad(0),
					new ImGearRGBQuad(255)
				};
			}
			if (this.bitsPerPixel == 8 && hasPalette != 0)
			{
				eximGearPage.DIB.Palette = this.InternalReadPalette();
			}
			ushort num;
			// This first call passes no buffer and yields num, which is then used as the byte size
			// of the per-row buffer and of every copy.
			RecHelper.CheckError(RecApi.m_pfnPageExportImage
				(m_LicKey.RecEngine, this.page.Pagehandle, ApiTypes.RecRdrImgMode.RECO_RIMG_MODE_CURRENT, IntPtr.Zero, ImGearRecOrientationMode.NO, out num));
			IntPtr ptr = IntPtr.Zero;
			ImGearRasterPage result;
			try
			{
				ptr = Marshal.AllocCoTaskMem((int)num);
				byte[] array2 = new byte[(int)num];
				byte[] array3 = array2;
				// For 1 and 4 bits, each packed row is expanded into array3 with one byte per
				// pixel per channel. For 8 and 24 bits, array3 is the raw row itself.
				if (this.bitsPerPixel == 1 || this.bitsPerPixel == 4)
				{
					array3 = new byte[this.width * eximGearPage.DIB.ChannelCount];
				}
				ImGearPixelArray imGearPixelArray = new ImGearPixelArray(eximGearPage.DIB.Width, eximGearPage.DIB.ChannelCount, eximGearPage.DIB.BitsPerChannel);
				// Rows come from the engine's scanline iterator in order, and engine row i goes to
				// DIB row i.
				for (int i = 0; i < this.height; i++)
				{
					RecHelper.CheckError(RecApi.m_pfnRecPageGetNextScanline
						(m_LicKey.RecEngine, ptr));
					Marshal.Copy(ptr, array2, 0, (int)num);
					if (this.bitsPerPixel == 1)
					{
						for (int j = 0; j < array2.Length; j++)
						{
							// Each byte is bit-inverted before unpacking. An engine bit of 0
							// therefore becomes palette index 1 (the 255 entry), and 1 becomes
							// index 0.
							array2[j] = (byte)(~array2[j]);
						}
						Unpack.BitsToBytes(array2, 0, array3, 0, this.width);
					}
					else if (this.bitsPerPixel == 4)
					{
						Unpack.Unpack4BitsToBytes(array2, 0, array3, 0, this.width);
					}
					else if (this.bitsPerPixel == 24)
					{
						// Swaps blue and red in place for the width pixels of this row.
						Unpack.Convert24BitsBGRToRGB(array2, 0, this.width);
					}
					int num2 = 0;
					// Copies width times channel-count bytes in order. A 100-pixel 24-bit row uses
					// 300 bytes, and pixel k takes bytes 3k to 3k+2 as channels 0 to 2.
					for (int k = 0; k < this.width; k++)
					{
						for (int l = 0; l < array.Length; l++)
						{
							imGearPixelArray[k, l] = (int)array3[num2++];
						}
					}
					eximGearPage.DIB.UpdateRowFrom(0, i, imGearPixelArray);
				}
			}
			finally
			{
				// The engine's conversion state is reset even when a row read throws. The
				// unmanaged buffer is freed only if allocation succeeded.
				int num3 = RecApi.m_pfnRecPageResetConversion(m_LicKey.RecEngine);
				if (ptr != IntPtr.Zero)
				{
					Marshal.FreeCoTaskMem(ptr);
				}
			}
			result = eximGearPage;
			return result;
		}

		
		public void Invert(ImGearRectangle rect)
		{
			ApiTypes.sIGRect_s sShaperRect_s;
			sShaperRect_s = default(ApiTypes.sIGRect_s);
			RecHelper.ConvertRectangleToAPIRectangle(rect, ref sShaperRect_s);
			RecHelper.CheckError(RecApi.m_pfnRecPageInvert
				(m_LicKey.RecEngine, this.page.Pagehandle, ref sShaperRect_s));
		}

		
		public void Invert()
		{
			// Passing IntPtr.Zero in place of a rectangle inverts the whole page.
			RecHelper.CheckError(RecApi.m_pfnRecPageInvertWhole
				(m_LicKey.RecEngine, this.page.Pagehandle, IntPtr.Zero));
		}

		
		public void Orient(ImGearRecOrientationMode orientation)
		{
			// Same save, engine step, reload and refresh sequence as Deskew, since reorienting can
			// swap width and height.
			this.page.Zones.SavePageState();
			RecHelper.CheckError(RecApi.m_pfnRecPageOrient
				(m_LicKey.RecEngine, this.page.Pagehandle, orientation));
			this.page.Zones.LoadPageState();
			UpdateProperties();
		}


		/// <summary>
		/// Preprocess the page.
		/// </summary>
		public void Preprocess()
		{
			// The full-character-set flag, the single-language-detection flag and the enabled
			// language list are stored, then forced to false and true for the preprocessing step.
			// All three are put back afterwards.
			ImGearRecRecognitionSettings recognition = page.Parent.Recognition;
			ImGearRecRecognitionLanguageEnabled languageEnabled = recognition.LanguageEnabled;
			ImGearRecAsianSettings asian = page.Parent.Modules.Asian;
			page.Zones.SavePageState();
			int[] storedLanguages = null;
			languageEnabled.GetLanguageSettings(out storedLanguages);
			bool useFullCharSet = asian.UseFullCharacterSet;
			asian.UseFullCharacterSet = false;
			bool singleLanguageDetection = recognition.SingleLanguageDetection;
			recognition.SingleLanguageDetection = true;

			RecHelper.CheckError(RecApi
				.m_pfnRecMessageOutput(m_LicKey.RecEngine, ImGearRecLogLevel.RECO_LOG_INFO, -1024));
			RecHelper.CheckError(RecApi
				.m_pfnRecPagePreprocessStep(m_LicKey.RecEngine, page.Pagehandle));
			this.page.outputLanguages = new List<ImGearRecLanguage>();
			int[] array;
			// One slot per ImGearRecLanguage value. A non-zero slot i is read as the language
			// whose enum value is i.
			array = new int[Enum.GetValues(typeof(ImGearRecLanguage)).Length];

			// Detection failure is not raised. On a non-zero status, DetectedLanguages stays empty
			// because the list was just replaced.
			int detectlanguagesStatus = RecApi.m_pfnPageDetectLanguages(page.Pagehandle, array);
			if (detectlanguagesStatus == 0)
			{
				for (int i = 0; i < array.Length; i += 1)
				{
					if (array[i] != 0)
					{
						this.page.outputLanguages.Add((ImGearRecLanguage)i);
					}
				}
			}
			page.Zones.LoadPageState();
			recognition.SingleLanguageDetection = singleLanguageDetection;
			// The stored languages are restored by disabling all, then re-enabling index i
			// wherever the saved array holds a non-zero value.
			languageEnabled.DisableAll();
			for (int i = 0; i < storedLanguages.Length; i += 1)
			{
				if (storedLanguages[i] != 0)
				{
					languageEnabled[(ImGearRecLanguage)i] = true;
				}
			}
			asian.UseFullCharacterSet = useFullCharSet;
			UpdateProperties();
		}

		
		public void ReduceToBitonal(ImGearRecReductionMode reductionMode, int brightness, int threshold, ImGearRecResEnhancementMode resolutionEnhancementMode)
		{
			IntPtr intPtr;
			// The engine returns a new page handle in intPtr. The sizes of both images are read
			// before the old page is freed and the page switches to the new handle.
			int num = RecApi.m_pfnPageReduceToBitonal
				(m_LicKey.RecEngine, page.Pagehandle, reductionMode, brightness, threshold, resolutionEnhancementMode, out intPtr);
			ApiTypes.RecRdrPageInformation_s pageInformation;
			pageInformation = default(ApiTypes.RecRdrPageInformation_s);
			RecHelper.CheckError(RecApi.m_pfnRecPageGetInfo
				(m_LicKey.RecEngine, page.Pagehandle, ApiTypes.RecRdrImgMode.RECO_RIMG_MODE_CURRENT, ref pageInformation));
			ApiTypes.RecRdrPageInformation_s pageInformation2;
			pageInformation2 = default(ApiTypes.RecRdrPageInformation_s);
			RecHelper.CheckError(RecApi.m_pfnRecPageGetInfo
				(m_LicKey.RecEngine, intPtr, ApiTypes.RecRdrImgMode.RECO_RIMG_MODE_CURRENT, ref pageInformation2));
			RecHelper.CheckError(RecApi.m_pfnRecFreePage(page.Pagehandle));
			page.Pagehandle = intPtr;
			// When the size changed, zone edges are scaled and rounded. With a width going from
			// 1000 to 2000, the factor is 2.0, and a left edge of 151 becomes (int)(302 + 0.5) =
			// 302. A zero old width or height would divide by zero, so the zones are cleared
			// instead.
			if (pageInformation.size.width != pageInformation2.size.width || pageInformation.size.height != pageInformation2.size.height)
			{
				if (pageInformation.size.width == 0U || pageInformation.size.height == 0U)
				{
					page.Zones.Clear();
				}
				else
				{
					double num2 = (double)pageInformation2.size.width / (double)pageInformation.size.width;
					double num3 = (double)pageInformation2.size.height / (double)pageInformation.size.height;
					int num4 = 0;
					while (num4 < page.Zones.Count)
					{
						ImGearRecZone imGearRecZone = page.Zones[num4];
						imGearRecZone.Rect.Left = (int)(imGearRecZone.Rect.Left * num2 + 0.5);
						imGearRecZone.Rect.Right = (int)(imGearRecZone.Rect.Right * num2 + 0.5);
						imGearRecZone.Rect.Top = (int)(imGearRecZone.Rect.Top * num3 + 0.5);
						imGearRecZone.Rect.Bottom = (int)(imGearRecZone.Rect.Bottom * num3 + 0.5);
						num4++;
					}
				}
			}
			// The rescaled zones are saved as the page state, then the cached properties are
			// refreshed for the bitonal image.
			page.Zones.SavePageState();
			UpdateProperties();
		}

		
		public void TransformPoint(ref ImGearPoint point, bool fromCurrentToOriginal)
		{
			// Coordinates are cast to uint for the engine and back to int afterwards. The flag
			// picks the direction between the CURRENT and ORIGINAL coordinate systems, and the
			// engine call takes the target mode before the source mode.
			ApiTypes.sIGPoint_s inout_pointArray = default(ApiTypes.sIGPoint_s);
			inout_pointArray.x = (uint)point.X;
			inout_pointArray.y = (uint)point.Y;
			ApiTypes.RecRdrImgMode imgModeFrom;
			ApiTypes.RecRdrImgMode imgModeTo;
			if (fromCurrentToOriginal)
			{
				imgModeFrom = ApiTypes.RecRdrImgMode.RECO_RIMG_MODE_CURRENT;
				imgModeTo = ApiTypes.RecRdrImgMode.RECO_RIMG_MODE_ORIGINAL;
			}
			else
			{
				imgModeFrom = ApiTypes.RecRdrImgMode.RECO_RIMG_MODE_ORIGINAL;
				imgModeTo = ApiTypes.RecRdrImgMode.RECO_RIMG_MODE_CURRENT;
			}
			RecHelper.CheckError(RecApi.m_pfnRecPageTransformPoints
				(page.Pagehandle, imgModeTo, imgModeFrom, 1, ref inout_pointArray));
			point.X = (int)inout_pointArray.x;
			point.Y = (int)inout_pointArray.y;
		}

		
		public void TransformRectangle(ref ImGearRectangle rect, bool fromCurrentToOriginal)
		{
			ApiTypes.sIGRect_s inout_rectArray = default(ApiTypes.sIGRect_s);
			RecHelper.ConvertRectangleToAPIRectangle(rect, ref inout_rectArray);
			ApiTypes.RecRdrImgMode imgModeFrom;
			ApiTypes.RecRdrImgMode imgModeTo;
			if (fromCurrentToOriginal)
			{
				imgModeFrom = ApiTypes.RecRdrImgMode.RECO_RIMG_MODE_CURRENT;
				imgModeTo = ApiTypes.RecRdrImgMode.RECO_RIMG_MODE_ORIGINAL;
			}
			else
			{
				imgModeFrom = ApiTypes.RecRdrImgMode.RECO_RIMG_MODE_ORIGINAL;
				imgModeTo = ApiTypes.RecRdrImgMode.RECO_RIMG_MODE_CURRENT;
			}
			RecHelper.CheckError(RecApi.m_pfnRecPageTransformRects
				(page.Pagehandle, imgModeTo, imgModeFrom, 1, ref inout_rectArray));
			// The returned edges are reordered so left is at most right and top is at most bottom.
			// For example, left 40 and right 10 become 10 and 40.
			if (inout_rectArray.left > inout_rectArray.right)
			{
				int left = inout_rectArray.left;
				inout_rectArray.left = inout_rectArray.right;
				inout_rectArray.right = left;
			}
			if (inout_rectArray.top > inout_rectArray.bottom)
			{
				int top = inout_rectArray.top;
				inout_rectArray.top = inout_rectArray.bottom;
				inout_rectArray.bottom = top;
			}
			IImGearRectangle shaperRect = new ImGearRectangle();
			RecHelper.ConvertAPIRectangleToRectangle(ref inout_rectArray, shaperRect);
			// The converted result is copied into the caller's rectangle.
			rect.CopyFrom(shaperRect);
		}
	}
}
