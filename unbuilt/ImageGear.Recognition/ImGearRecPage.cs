/*
 * Represents one page held by the recognition engine through an unmanaged handle. Dispose frees
 * that handle unless a document has taken it over, which zeroes it. The constructor connects the
 * image, zone-collection and statistics helpers, all of which act on this handle. Recognize runs
 * engine recognition with the parent's language settings and then refreshes statistics; Text,
 * GetLetters and the PDF methods read the results. Zone text, locale and background-colour data
 * arrive as raw engine buffers, are parsed here into lists, and are handed to each
 * ImGearRecLetter.
 */
using ImageGear.Core;
using ImageGear.Formats.Common;
using ImageGear.Formats.PDF;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ImageGear.Recognition
{
    /// <summary>
    /// A page as processed the recognition engine
    /// It is a representation of an image page
    /// </summary>
    public sealed class ImGearRecPage : ImGearRecSettingsCollectionObjectBase, IDisposable
	{
		private readonly ImGearRecognition parent;
		private bool disposed = false;
        /// <summary>
        /// Set once the license-mode handler has triggered a second recognition pass, so that pass
        /// runs at most once per page object.
        /// </summary>
        private bool rawZoneDataSet = false;
		private ImGearRecStatistics statistics;
		private ImGearRecZoneCollection zones;
		private ImGearRecImage image;
		/// <summary>
		/// Cleared when the handle is freed. Together with the zero check, it keeps Dispose from
		/// freeing twice.
		/// </summary>
		private bool allocMemory = true;
		private IntPtr hPage = IntPtr.Zero;
		/// <summary>
		/// Filled by ImGearRecImage.Preprocess; empty until then.
		/// </summary>
		internal List<ImGearRecLanguage> outputLanguages = new List<ImGearRecLanguage>();

		internal ImGearRecPage(RecLicenseKey a_uiLickey, ImGearRecognition a_parent, IntPtr hPage)
		{
			m_LicKey = a_uiLickey;
			parent = a_parent;
			this.hPage = hPage;
			statistics = new ImGearRecStatistics(a_uiLickey);
			zones = new ImGearRecZoneCollection(a_uiLickey, a_parent);
			image = new ImGearRecImage(a_uiLickey);
			// Page must be assigned before UpdateProperties, because that method reads the handle
			// through it.
			image.Page = this;
			zones.Page = this;
			image.UpdateProperties();
		}

		~ImGearRecPage()
		{
			Dispose(false);
		}

		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		
		/// <summary>
		/// Both Dispose and the finalizer come here. The handle is freed only when it is non-zero
		/// and still marked as allocated.
		/// </summary>
		private void Dispose(bool disposing)
		{
			RecHelper.Log(string.Format(RecLocStrings.GetString(10091), disposing.ToString()));
			if (!disposed)
			{
				if (allocMemory && hPage != IntPtr.Zero)
				{
					RecHelper.Log(RecLocStrings.GetString(10190));
					RecHelper.CheckError(RecApi.m_pfnRecFreePage(hPage));
					hPage = IntPtr.Zero;
					allocMemory = false;
				}
			}
			disposed = true;
		}

		
		/// <summary>
		/// Replaced by ImGearRecImage.ReduceToBitonal with the new page, and set to zero by
		/// ImGearRecDocument when a document takes the page.
		/// </summary>
		internal IntPtr Pagehandle
		{
			get
			{
				return hPage;
			}
			set
			{
				hPage = value;
			}
		}


		/// <summary>
		/// The engine buffer holds nul-terminated records. The first character of each record is
		/// skipped and its index kept as the key, and the rest forms the value. For "Xab\0Ycd\0"
		/// the result is (0,"ab") and (4,"cd"). A record with nothing after its first character, or
		/// trailing text without a nul, is not added.
		/// </summary>
		internal List<KeyValuePair<uint, string>> GetZonesStringValues()
		{
			IntPtr iTextZonesDataPointer;
			int iValuesLength;
			List<KeyValuePair<uint, string>> list = new List<KeyValuePair<uint, string>>();
			RecHelper.CheckError(RecApi.m_pfnRecPageGetTextZonesRawData
				(this.hPage, out iTextZonesDataPointer, out iValuesLength));
			char[] array = new char[iValuesLength];
			Marshal.Copy(iTextZonesDataPointer, array, 0, iValuesLength);
			// The engine buffer is released right after the copy, before parsing.
			RecHelper.CheckError(RecApi.m_pfnRecReleaseMemory(iTextZonesDataPointer));
			bool useInfo = false;
			string text = "";
			uint pos = 0U;
			for (uint num = 0U; num < iValuesLength; num += 1U)
			{
				if (array[(int)num] == '\0')
				{
					if (!string.IsNullOrEmpty(text))
					{
						list.Add(new KeyValuePair<uint, string>(pos, text));
					}
					text = string.Empty;
					useInfo = false;
				}
				else
				{
					if (useInfo)
					{
						text += array[(int)num].ToString();
					}
					else
					{
						pos = num;
						useInfo = true;
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Parsed the same way as GetZonesStringValues, from the engine's locale buffer.
		/// </summary>
		internal List<KeyValuePair<uint, string>> GetZonesLocaleValues()
		{
			IntPtr iTextZonesDataPointer;
			int iValuesLength;
			List<KeyValuePair<uint, string>> list = new List<KeyValuePair<uint, string>>();
			RecHelper.CheckError(RecApi.m_pfnRecPageGetTextZonesLocaleData
				(this.hPage, out iTextZonesDataPointer, out iValuesLength));
			char[] array = new char[iValuesLength];
			Marshal.Copy(iTextZonesDataPointer, array, 0, iValuesLength);
			RecHelper.CheckError(RecApi.m_pfnRecReleaseMemory(iTextZonesDataPointer));
			bool useInfo = false;
			string text = "";
			uint pos = 0U;
			for (uint num = 0U; num < iValuesLength; num += 1U)
			{
				if (array[(int)num] == '\0')
				{
					if (!string.IsNullOrEmpty(text))
					{
						list.Add(new KeyValuePair<uint, string>(pos, text));
					}
					text = string.Empty;
					useInfo = false;
				}
				else
				{
					if (useInfo)
					{
						text += array[(int)num].ToString();
					}
					else
					{
						pos = num;
						useInfo = true;
					}
				}
			}
			return list;
		}

		
		internal List<Color> GetZonesBackgroundColorsValues()
		{
			IntPtr intPtr;
			int num;
			List<Color> list = new List<Color>();
			RecHelper.CheckError(RecApi.m_pfnRecPageGetTextZonesRawBgColorsData
				(this.hPage, out intPtr, out num));
			int[] array = new int[num];
			Marshal.Copy(intPtr, array, 0, num);
			RecHelper.CheckError(RecApi.m_pfnRecReleaseMemory(intPtr));
			for (uint num2 = 0U; num2 < num; num2 += 1U)
			{
				// Each int packs red in the low byte, then green, blue and alpha. The value
				// 0x80FF0000 gives alpha 128, blue 255, and red and green 0.
				byte red = (byte)(array[(int)num2] & 255);
				byte green = (byte)(array[(int)num2] >> 8 & 255);
				byte blue = (byte)(array[(int)num2] >> 16 & 255);
				byte alpha = (byte)(array[(int)num2] >> 24 & 255);
				list.Add(Color.FromArgb((int)alpha, (int)red, (int)green, (int)blue));
			}
			return list;
		}
		

		/// <summary>
		/// the image associated with page
		/// </summary>
		/// <value>The image.</value>
		public ImGearRecImage Image
		{
			get { return image; }
		}
		
		/// <summary>
		/// the parent ImGearRecognition object contains this page.
		/// </summary>
		/// <value>The parent.</value>
		public ImGearRecognition Parent
		{
			get { return parent; }
		}
		
		/// <summary>
		/// page statistics
		/// </summary>
		/// <value>The statistics.</value>
		public ImGearRecStatistics Statistics
		{
			get { return statistics; }
		}
		
		/// <summary>
		/// Collection of zones on the page.
		/// </summary>
		/// <value>The zones.</value>
		public ImGearRecZoneCollection Zones
		{
			get { return zones; }
		}

		/// <summary>
		/// A list of languages that are detected to be in the page.
		/// </summary>
		/// <remarks>
		/// Only available after a call Preprocess().
		/// </remarks>
		/// <value>The detected languages.</value>
		public ImGearRecLanguage[] DetectedLanguages
		{
			// Each read returns a new array copy.
			get { return outputLanguages.ToArray(); }
		}

		/// <summary>
		/// The text in this page.
		/// </summary>
		/// <remarks>Should only call this method after a recognize operation is performed.</remarks>

		public string Text
		{
			get
			{
                // Sets the shared output manager's code page and format, writes this page as
                // simple text into memory, rewinds, and reads the text back trimmed. The manager
                // keeps these settings afterwards.
                MemoryStream mStream = new MemoryStream();
                try
                {
                    using (StreamReader rs = new StreamReader(mStream))
                    {
                        parent.OutputManager.CodePage = RecLocStrings.GetString(10251);
                        parent.OutputManager.DirectTextFormat = ImGearRecDirectTextFormat.SimpleText;
                        parent.OutputManager.WriteDirectText(this, mStream);
                        mStream.Seek(0, SeekOrigin.Begin);
                        return rs.ReadToEnd().Trim();
                    }
                }
                finally
                {
                    if (mStream != null)
                    {
                        ((IDisposable)mStream).Dispose();
                    }
                }
            }
		}


		public bool IsValid
		{
			get
			{
				// False after Dispose, or after a document has taken over the handle.
				return hPage != IntPtr.Zero;
			}
		}

		
		public void DeleteRecognitionData()
		{
			RecHelper.CheckError(RecApi.m_pfnRecPageDeleteRawData(hPage));
		}

		public ImGearRecFillingMethod DetectFillingMethod()
		{
			ImGearRecFillingMethod imGearRecFillingMethod;
			try
			{
				// The parent is flagged as in a recognize operation for the duration, and the flag
				// is cleared in finally even if the engine call throws.
				parent.InRecognizeOperation(true);
				RecHelper.CheckError(RecApi.m_pfnRecPageDetectFillingMethod
					(m_LicKey.RecEngine, hPage, out imGearRecFillingMethod));
			}
			finally
			{
				parent.InRecognizeOperation(false);
			}
			return imGearRecFillingMethod;
		}
		
		public ImGearRecLetter[] GetLetters()
		{
			IntPtr ptr;
			int num;
			RecHelper.CheckError(RecApi.
				m_pfnRecPageGetLetters(
				hPage, 
				ApiTypes.RecRdrImgMode.RECO_RIMG_MODE_CURRENT, 
				out ptr, out num));
			// The engine returns num contiguous letter structs. Each is marshalled in turn by
			// stepping the pointer by the struct size, with the three zone lists fetched once and
			// shared. The buffer is released after the loop.
			ImGearRecLetter[] array = new ImGearRecLetter[num];
			ApiTypes.RecRdrLetter_s s = new ApiTypes.RecRdrLetter_s();
			IntPtr ptr2 = ptr;
			List<KeyValuePair<uint, string>> text_zones = this.GetZonesStringValues();
			List<KeyValuePair<uint, string>> locale_zones = this.GetZonesLocaleValues();
			List<Color> colors = this.GetZonesBackgroundColorsValues();
			for (int i = 0; i < num; i += 1)
			{
				Marshal.PtrToStructure(ptr2, s);
				ptr2 = ptr2 + Marshal.SizeOf(s);
				array[i] = new ImGearRecLetter(s, text_zones, locale_zones, colors);
			}
			RecHelper.CheckError(RecApi.m_pfnRecReleaseMemory(ptr));
			return array;
		}
		
		public void SetLetters(ImGearRecLetter[] letters)
		{
			// Null and empty arrays are rejected. Otherwise all letters are marshalled into one
			// contiguous unmanaged block of struct size times count, passed to the engine, and
			// freed in finally.
			if (letters == null)
			{
				ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_BAD_PARAMETER, RecLocStrings.GetString(10262));
			}
			if (letters.Length == 0)
			{
				ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_BAD_PARAMETER, RecLocStrings.GetString(10307));
			}
			ApiTypes.RecRdrLetter_s letter = new ApiTypes.RecRdrLetter_s();
			IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(letter) * letters.Length);
			IntPtr ptr2 = ptr;
			try
			{
				for (int i = 0; i < letters.Length; i += 1)
				{
					letters[i].ConvertToAPILetter(letter);
					Marshal.StructureToPtr(letter, ptr2, false);
					ptr2 = ptr2 + Marshal.SizeOf(letter);
				}
				int num = letters.Length;
				RecHelper.CheckError(RecApi.m_pfnRecPageSetLetters
					(LicenseEngine.RecEngine, hPage, ApiTypes.RecRdrImgMode.RECO_RIMG_MODE_CURRENT, ptr, num));
			}
			finally
			{
				Marshal.FreeCoTaskMem(ptr);
			}
		}
		
		public void Recognize()
		{
			// The parent's enabled languages are pushed to the engine before recognition and
			// restored once statistics have been read.
			ApiTypes.RecRdrRecogSettings recog_settings = parent.Recognition.LanguageEnabled.GetUnmanagedLanguageSettings();
			ImGearRecCommon.SetLanguagesInApi(recog_settings);
			zones.SavePageState();
			
			RecHelper.Log(RecLocStrings.GetString(10354));
			
			try
			{
				parent.InRecognizeOperation(true);
				RecHelper.CheckError(RecApi
					.m_pfnRecPageRecognize(m_LicKey.RecEngine, hPage, IntPtr.Zero));
				
				// In license mode, the first recognition may be followed by one more pass when the
				// page-ready handler asks for it.
				if (ImGearLicense.LicMode && !rawZoneDataSet)
				{
					ImGearRecPageReadyHandler imGearRecPageReadyHandler =
						new ImGearRecPageReadyHandler(this, true);
					if (imGearRecPageReadyHandler.RecognizeAfterPreprocessAction())
					{
						rawZoneDataSet = true;
						RecHelper.CheckError(RecApi
							.m_pfnRecPageRecognize(m_LicKey.RecEngine, hPage, IntPtr.Zero));
					}
					
				}
				// Reloads the zone state that was saved before recognition.
				zones.LoadPageState();
			}
			finally
			{
				parent.InRecognizeOperation(false);
			}
			RecHelper.Log(RecLocStrings.GetString(10399));
			// Statistics are refreshed from the engine after each recognition that completes.
			statistics.GetStatistics();
			ImGearRecCommon.RestoreLanguages(recog_settings);
		}

		/// <summary>
		/// Create output document in PDF format.
		/// </summary>
		public void CreatePDFPage(ImGearPDFDocument outputDocument, ImGearRecPDFOutputOptions options)
		{

            TrackCurrentSettingsEvents(RecLocStrings.GetString(10440));
			// Passes null where PopulatePDFPage passes an existing output page.
			ImGearRecPDFOutput.CreatePDFOutput(this, outputDocument, null, options);
		}
		///<summary>
		/// Populate an existing PDF page with the recognition data
		///</summary>
		/// <param name="outputDocument">An ImGearPDFDocument object that shoudl contain the pdfPage object</param>
		/// <param name="outputPage">The ImGearPDFPage object in the document shoudl be populated.</param>
		/// <param name="options">PDF settings when writing PDF pages.</param>
		public void PopulatePDFPage(ImGearPDFDocument outputDocument, ImGearPDFPage outputPage, ImGearRecPDFOutputOptions options)
		{
			TrackCurrentSettingsEvents(RecLocStrings.GetString(10440));
			ImGearRecPDFOutput.CreatePDFOutput(this, outputDocument, outputPage, options);
		}
	}
}
