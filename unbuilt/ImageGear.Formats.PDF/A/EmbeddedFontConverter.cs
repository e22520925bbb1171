/*
 * Prepares a PDF font for conversion by reading the dictionary returned by Font.ZFB(). LoadCMaps
 * records the subtype and whether a CIDToGIDMap key exists. Unless that key exists or the subtype
 * is one of three excluded values, it parses CMap from a named file or embedded stream, and
 * UnicodeCMap from a file named by the descendant font's registry and ordering. For embedded
 * fonts, the font program bytes are then read into FontFile and converted into WoffData by
 * WoffFontConverter.
 */
using System;
using System.IO;
using System.Text;

using ImageGear.Formats.PDF;

namespace A {
	internal class EmbeddedFontConverter {
		internal ImGearPDEFont Font;

		internal byte[] FontFile;

		internal byte[] WoffData;

		/// <summary>
		/// Stays null unless LoadCMaps takes its parsing branch.
		/// </summary>
		internal DSC CMap;

		/// <summary>
		/// Null under the same condition as CMap; otherwise parsed from a file or built from the
		/// ordering string.
		/// </summary>
		internal DSC UnicodeCMap;

		internal string FontSubtype;

		internal bool HasCidToGidMap;
		internal string FontFileSubtype;

		public EmbeddedFontConverter(ImGearPDEFont font)
		{
			FontFile = null;
			FontSubtype = FTC.B(388);
			FontFileSubtype = "";

			this.Font = font;
			HasCidToGidMap = false;
			// Order matters: LoadCMaps sets FontSubtype, which ReadFontFile tests and may replace
			// before WoffFontConverter receives it.
			LoadCMaps();
			LoadEmbeddedFont();
		}

		private string GetCMapFolder()
		{
			string folder = ImGearPDF.T + FTC.B(71);
			return folder;
		}

		private static string GetCMapPath(string folder, string name)
		{
			// Rejects names that resolve outside the folder with IOException; for example, folder
			// "/cm/" and name "../x" give "/x", which fails.
			string path = Path.GetFullPath(folder + name);
			string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
			// Without a trailing separator the name joins the last folder segment, so the root
			// becomes its parent: "/data/cm" plus "X" gives "/data/cmX", checked against "/data/".
			if (!string.IsNullOrEmpty(folder) && folder[folder.Length - 1] != Path.DirectorySeparatorChar && folder[folder.Length - 1] != Path.AltDirectorySeparatorChar)
			{
				root = Path.GetDirectoryName(root) ?? root;
			}
			// The appended separator stops a sibling such as "/cmaps2" from passing a prefix check
			// against "/cmaps".
			root = root.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			if (!path.StartsWith(root, StringComparison.OrdinalIgnoreCase))
			{
				throw new IOException("CMap file is not located in the CMap folder: " + name);
			}
			return path;
		}
		private void LoadCMaps()
		{
			ImGearPDFBasDict dict = Font.ZFB();
			ImGearPDFAtom Subtypekey = new ImGearPDFAtom(FTC.B(108));

			if (dict.Known(Subtypekey))
			{
				ImGearPDFBasObj subTypeObj = dict.Get(Subtypekey);

				if (subTypeObj is ImGearPDFBasName)
				{
					ImGearPDFBasName subTypeName = (ImGearPDFBasName) subTypeObj;
					FontSubtype = subTypeName.Value.String;

				}
			}

			ImGearPDFAtom CIDToGIDMapKey = new ImGearPDFAtom(FTC.B(123));

			if (dict.Known(CIDToGIDMapKey))
			{
				HasCidToGidMap = true;
			}

			// Parsing is skipped when a CIDToGIDMap key exists or the subtype equals any of three
			// listed values.
			if (!HasCidToGidMap && (!FontSubtype.Equals(FTC.B(43))) && (!FontSubtype.Equals(FTC.B(1))) && (!FontSubtype.Equals(FTC.B(142))))
			{
				ImGearPDFAtom FontFileKey = new ImGearPDFAtom(FTC.B(153));

				ImGearPDFBasObj fontFile = dict.Get(FontFileKey);

				CMapParser parse = new CMapParser();

				this.CMap = null;
				string PSfolder = GetCMapFolder();

				// Get source, depends on whether font is embedded or not
				Stream isFont;

				// A name is opened as a file inside the CMap folder; any other value is cast to a
				// stream and its bytes are used.
				if (fontFile is ImGearPDFBasName)
				{
					ImGearPDFBasName fontName = (ImGearPDFBasName)fontFile;
					isFont = new FileStream(GetCMapPath(PSfolder, fontName.Value.String), FileMode.Open, FileAccess.Read);
				}
				else
				{ // Is stream
					using (ImGearPDFBasStream fontStream = (ImGearPDFBasStream)fontFile)
					{
						byte[] subFont = fontStream.Value;
						isFont = new MemoryStream(subFont);
					}
				}
				this.CMap = parse.Parse(PSfolder, isFont);
				isFont.Close();

				UnicodeCMap = null;

				ImGearPDFAtom DescendantFontsKey = new ImGearPDFAtom(FTC.B(170));
				ImGearPDFBasObj DescendantFonts = dict.Get(DescendantFontsKey);

				// Only the first descendant font is read; its system info supplies ordering and
				// registry.
				ImGearPDFBasObj CidFontsDic = ((ImGearPDFBasArray)DescendantFonts).Get(0);

				ImGearPDFAtom CIDSystemInfoKey = new ImGearPDFAtom(FTC.B(201));
				ImGearPDFBasObj CidFontsSystemInfo = ((ImGearPDFBasDict)CidFontsDic).Get(CIDSystemInfoKey);

				ImGearPDFAtom OrderingKey = new ImGearPDFAtom(FTC.B(228));
				ImGearPDFAtom RegistryKey = new ImGearPDFAtom(FTC.B(245));

				ImGearPDFBasObj Ordering = ((ImGearPDFBasDict)CidFontsSystemInfo).Get(OrderingKey);
				ImGearPDFBasObj Registry = ((ImGearPDFBasDict)CidFontsSystemInfo).Get(RegistryKey);

				string CidType2Ordering = ((ImGearPDFBasString)Ordering).Value;
				// Any other ordering names a file built from the registry, a fixed separator, the
				// ordering and a fixed suffix; the matching ordering builds DSC directly.
				if (!CidType2Ordering.Equals(FTC.B(262)))
				{
					string CidType2Registry = ((ImGearPDFBasString)Registry).Value;
					string CidType2OPS = CidType2Registry + FTC.B(279) + CidType2Ordering + FTC.B(282);

					isFont = new FileStream(GetCMapPath(PSfolder, CidType2OPS), FileMode.Open, FileAccess.Read);
					UnicodeCMap = parse.Parse(PSfolder, isFont);

					isFont.Close();
				}
				else
				{
					UnicodeCMap = new DSC(FTC.B(262));
				}

				if (Registry != null)
				{
					Registry.Dispose();
				}
				if (Ordering != null)
				{
					Ordering.Dispose();
				}
				if (CidFontsSystemInfo != null)
				{
					CidFontsSystemInfo.Dispose();
				}
				if (CidFontsDic != null)
				{
					CidFontsDic.Dispose();
				}
				if (DescendantFonts != null)
				{
					DescendantFonts.Dispose();
				}
			}
		}

		private void LoadEmbeddedFont()
        {
            if (Font.IsEmbedded)
            {
                ConvertFontFile();
            }
        }

		private void ConvertFontFile()
		{
			ReadFontFile();

			// FontFile stays null when no font stream is found, leaving WoffData null.
			if (FontFile != null)
			{
				WoffFontConverter mybytes = new WoffFontConverter(FontFile, FontSubtype, FontFileSubtype);

				WoffData = mybytes.Convert();
			}
		}

		private void ReadFontFile()
		{
			ImGearPDFBasDict dict = Font.ZFB();
			// For this subtype the font program sits in the first descendant font, so dict
			// switches to it and FontSubtype takes the descendant's name-valued subtype.
			if (FontSubtype.Equals(FTC.B(293)))
			{
				ImGearPDFAtom DescendantFontsKey = new ImGearPDFAtom(FTC.B(170));

				ImGearPDFBasObj DescendantFonts = dict.Get(DescendantFontsKey);

				dict = (ImGearPDFBasDict)((ImGearPDFBasArray)DescendantFonts).Get(0);

				ImGearPDFAtom Subtypekey = new ImGearPDFAtom(FTC.B(108));
				ImGearPDFBasObj subTypeObj = dict.Get(Subtypekey);
				if (subTypeObj is ImGearPDFBasName)
				{
					ImGearPDFBasName subTypeName = (ImGearPDFBasName)subTypeObj;
					FontSubtype = subTypeName.Value.String;
				}
			}

			ImGearPDFAtom FontDescriptorKey = new ImGearPDFAtom(FTC.B(304));

			ImGearPDFBasDict FontDescriptor = (ImGearPDFBasDict)dict.Get(FontDescriptorKey);

			ImGearPDFBasStream isFontFile = null;

			ImGearPDFBasDict FileDict;

			// Three descriptor keys are tried in order; the first one present wins.
			isFontFile = GetStream(FontDescriptor, FTC.B(333));

			if (isFontFile == null)
			{
				isFontFile = GetStream(FontDescriptor, FTC.B(350));
			}

			if (isFontFile == null)
			{
				isFontFile = GetStream(FontDescriptor, FTC.B(369));
			}

			if (isFontFile != null)
			{
				// FontFileSubtype keeps its empty default unless the stream dictionary holds a
				// name-valued subtype.
				using (FileDict = isFontFile.Dict)
				{
					ImGearPDFAtom subTypeKey = new ImGearPDFAtom(FTC.B(108));

					if (FileDict.Known(subTypeKey))
					{
						using (ImGearPDFBasObj subTypeObj = FileDict.Get(subTypeKey))
						{
							if (subTypeObj is ImGearPDFBasName)
							{
								ImGearPDFBasName subTypeName = (ImGearPDFBasName)subTypeObj;
								FontFileSubtype = subTypeName.Value.String;
							}
						}
					}

					FontFile = isFontFile.Value;
				}
				isFontFile.Dispose();
			}
		}

		private ImGearPDFBasStream GetStream(ImGearPDFBasDict dict, string keyName)
		{
			ImGearPDFAtom key = new ImGearPDFAtom(keyName);
			if (dict.Known(key))
			{
				// An absent key returns null; a present key is cast directly to a stream.
				return (ImGearPDFBasStream)dict.Get(key);
			}
			return null;
		}
	}
}
