/*
 * Reads and writes BMP images. On reading, JP recognises a stream by its 'BM' or 'BA' signature or
 * a bare 40-byte info header, WO counts entries in an OS/2 bitmap array, RP parses the file header
 * and one of the core, Windows or OS/2 2.x info headers into a JUB with metadata and palette, UP
 * turns that JUB into a raster page and stores in VD the row reader matching depth and
 * compression, and TP positions at the pixel data and calls that reader. On writing, GQ chooses a
 * target pixel layout and row writer, EQ writes headers through GenerateHeader and rows through
 * WQ, then fills in file and image sizes. IP copies an existing file while rewriting its info
 * header from metadata.
 */
using System;
using System.IO;
using System.Collections;

using ImageGear.Formats;
using ImageGear.Core;

namespace A
{
	//*********************************************************************************
	internal class PUB : LY		// BMP format handler
	{
	#region Private internal Structures

		/// <summary>
		/// WO and RP fill this field by field for each entry of a bitmap array; only Type and
		/// OffsetToNext steer control, and an OffsetToNext of 0 ends the chain while other values
		/// are added to the start of the BMP.
		/// </summary>
		private struct ArrayFileHeader		// OS/2 bitmap array header
		{
			public short Type;
			public int Size;
			public int OffsetToNext;
			public short ScreenWidth;
			public short ScreenHeight;
		}

	#endregion

	#region Public Constants, Masks, Default bitfields

		// Header Signatures
		private const	short SignatureBM = 0x4D42;	// 'BM'
		/// <summary>
		/// JP, WO, RP and IP compare the first value of the stream against these two: 'BA' leads
		/// into the bitmap array walk, 'BM' into a normal file header.
		/// </summary>
		private const	short SignatureBA = 0x4142;	// 'BA'

		// Offsets

		private const	short FileHeaderSize = 0x0E;
		private const	short CoreHeaderSize = 0x0C;

		// Windows 3.x
		public const	short BI = 0x28;	// Header Size: windows 3.xx
		private const	int InfoHeaderSize = 40;
		/// <summary>
		/// The same size with its four bytes in reverse order; JP accepts it alongside the plain
		/// 40, so an info header stored with the other byte order is still recognised.
		/// </summary>
		private const	int InfoHeaderSizeSwapped = 0x28000000;

		// OS/2 2.x and Windows 95
		private const	short Os2HeaderSize = 0x40;	// Header Size: OS/2 2.x
		private const	short V4HeaderSizeShort = 0x6C;
		private const	int V4HeaderSize = 108;
		private const	int V4HeaderSizeSwapped = 0x6C000000;

		// Windows 98 and later
		private const	short V5HeaderSizeShort = 0x7C;
		private const	int V5HeaderSize = 124;
		private const	int V5HeaderSizeSwapped = 0x7C000000;

		// 555 and 565 masks
		private const	int RedMask555 = 0x00007C00;
		/// <summary>
		/// The 555 defaults give five bits to each channel, red in bits 10 to 14, green 5 to 9,
		/// blue 0 to 4; ABB uses them for uncompressed 16-bit images.
		/// </summary>
		private const	int GreenMask555 = 0x000003E0;
		private const	int BlueMask555 = 0x0000001F;

		/// <summary>
		/// The 565 layout gives green six bits (5 to 10) and moves red to bits 11 to 15; ABB falls
		/// back to these when 16-bit bitfield masks overlap.
		/// </summary>
		private const	int RedMask565 = 0x0000F800;
		private const	int GreenMask565 = 0x000007E0;
		private const	int BlueMask565 = 0x0000001F;

		// 888 masks
		private const	int RedMask888 = 0x00FF0000;	// Red
		/// <summary>
		/// Eight bits per channel, the fallback ABB applies when 32-bit bitfield masks overlap.
		/// </summary>
		private const	int GreenMask888 = 0x0000FF00;	// Green
		private const	int BlueMask888 = 0x000000FF;	// Blue

		// Compression Formats
		private const	short CompressionRgb = 0;	// BI_RGB
		/// <summary>
		/// Values of the info header's compression field; bitfields, value 3, is tested as a
		/// literal wherever it matters.
		/// </summary>
		private const	short CompressionRle8 = 1;	// BI_RLE8
		private const	short CompressionRle4 = 2;	// BI_RLE4

		// Conversion Types
		private const	short ConversionNone = 0;	// eNone
		private const	short ConversionTrueColorToGray = 1;	// eTrueColorTo256Gray
		private const	short ConversionPaletteToTrueColor = 2;	// ePaletteToTrueColor
		private const	short ConversionRgbToBgr = 3;	// eRGBToBGR

	#endregion

	#region Constructor

		public PUB()
		{
			// Features are registered before settings, and PP later reads those settings back by
			// the same names.
			InitializeFeatures();
			InitializeSettings();
		}

       #endregion Constructor

		// ========================================================================

		/// <summary>
		/// Services to recognize the file format - MANDATORY
		/// </summary>
		public override bool JP(WDB stream)
		{
			// A stream that fails this check is rejected before any value is taken from it.
			if (!stream.KB(4))
				return false;

			stream.BC = DBB.eBegin;
			short sSignature = stream.DC();				  // 'BM' or 'BA'
			// Either signature is enough; no other header field is checked at this stage.
			if (sSignature == SignatureBM || sSignature == SignatureBA)
				return true;

			// Without a signature the same position is read again as a header size, so a bare info
			// header with no file header counts too, but only the 40-byte size or its byte-swapped
			// form.
			long dwOffset = stream.OB(-2, SDB.eFromCurrent);  // go back
			int nHeaderSize = stream.FC();
			if (nHeaderSize == InfoHeaderSize || nHeaderSize == InfoHeaderSizeSwapped)
				return true;

			return false;
		}

		// ========================================================================

		/// <summary>
		/// Service to count pages in the file - OPTIONAL
		/// </summary>
		public override int WO(WDB stream, BY pSettings)
		{
			ArrayFileHeader header;
			// A file that does not start with 'BA' counts as a single page.
			int nPages = 1;
			// Entry offsets are added to this start position, so counting also works when the BMP
			// begins partway into a larger stream.
			long dwBaseOffset = stream.GB;

			stream.BC = DBB.eBegin;
			header.Type = stream.DC();	// Get Signature
			if (header.Type == SignatureBA)	// 'BA'
			{
				stream.OB(-2, SDB.eFromCurrent);		// move stream to the BEGIN of the array signature
				try
				{
					// Reset to 0 because every entry visited, the first included, adds one.
					nPages = 0;
					while (true)
					{
						header.Type = stream.DC();	// Signature
						header.Size = stream.FC();	// Size
						header.OffsetToNext = stream.FC();	// Next offset
						header.ScreenWidth = stream.DC();	// Width
						header.ScreenHeight = stream.DC();	// Height

						nPages++;
						// An OffsetToNext of 0 ends the walk. Example: a first entry pointing 26
						// bytes on and a second with 0 give 2 pages; if the chain runs past the
						// end of the stream, the pages counted so far are returned with a warning.
						if (header.OffsetToNext == 0)
							break;
						stream.OB(dwBaseOffset + header.OffsetToNext, SDB.eFromBegin);
					}
				}
				catch (EndOfStreamException)
				{
					// Write warning
					ImGearWarning.D(ImGearErrorCodes.DIB_CORRUPTED_BMP_HEADER, HFC.B(1));
				}
				finally
				{
					long lCurOffset = stream.OB(0, SDB.eFromBegin);
				}
			}
			return nPages;
		}

		// ========================================================================

		private static int GetStride(int width, int bpp)
		{
			// Rows are padded to whole 32-bit units: the bit count is rounded up to a multiple of
			// 32, then divided by 8. Example: width 10 at 24 bpp is 240 bits, rounded to 256, so
			// 32 bytes; width 3 at 1 bpp gives 4 bytes.
			return ((((width * bpp) + 31) & ~31) >> 3);
		}

		// ========================================================================

		/// <summary>
		/// Service to retrieve format features - MANDATORY
		/// </summary>
		private void InitializeFeatures()
		{
			this.A = ImGearFormats.eFormatsBmp;
			B		=	HFC.B(84);
			C	 	=	HFC.B(91);
			D =	HFC.B(140);
			F	=	HFC.B(163);
        }

		// ========================================================================

		/// <summary>
		/// Service to retrieve format settings - MANDATORY
		/// </summary>
		private void InitializeSettings()
		{
			// Four parameters with defaults false, 1, false and 0; PP reads them back by the same
			// names as bool, int, bool, int, so order and types here must match the casts there.
			G.B(new ImGearControlParameter(HFC.B(182),			false));
			G.B(new ImGearControlParameter(HFC.B(203),			1));
			G.B(new ImGearControlParameter(HFC.B(212),	false));
			G.B(new ImGearControlParameter(HFC.B(255), 		0));
        }

		// ========================================================================

		/// <summary>
		/// Service to create format settings - MANDATORY
		/// </summary>
		public override BY PP()
		{
			// Builds a new KUB from the current parameter values on every call; a stored value
			// whose type differs from the cast throws InvalidCastException.
			KUB	pSettings = new KUB();
			pSettings.N = (Boolean) G.GetByName(HFC.B(182)).Value;
			pSettings.O = (Int32)	G.GetByName(HFC.B(203)).Value;
			pSettings.P = (Boolean) G.GetByName(HFC.B(212)).Value;
			pSettings.Q = (Int32)	G.GetByName(HFC.B(255)).Value;
			return pSettings;
		}

		// ========================================================================

		public override ImGearRasterPage UP(IY pHeader)
		{
			// Header fields are first copied into locals from whichever header RP filled, then the
			// page layout and row reader are chosen from depth and compression.
			int nRows = 0, nCols = 0;
			short sBitsPerPixel = 0, sCompression = 0;
			int[] rgnBitsPerPlane	=	null;
			ImGearResolution	imageResolution;
			imageResolution = new ImGearResolution();
			JUB pHdr = (JUB)pHeader;

			// Units are centimeters for every header type, each header's resolution becoming a
			// numerator over 1; core headers carry no resolution, so both numerators are 0.
			imageResolution.Units = ImGearResolutionUnits.eCentimeters;
            ImGearRasterPage pPage = null;
			switch (pHdr.YD)
			{
				case 0:		// OS/2 1.x core header
					imageResolution.YNumerator = imageResolution.XNumerator = 0;
					imageResolution.YDenominator = imageResolution.XDenominator = 1;
					nCols			= pHdr.PH.B;
					nRows			= pHdr.PH.C;
					sBitsPerPixel	= pHdr.PH.E;
					break;
				case 1:		// Windows 3.x and later header
					imageResolution.XNumerator = pHdr.QH.H;
					imageResolution.YNumerator = pHdr.QH.I;
					imageResolution.YDenominator = imageResolution.XDenominator = 1;
					nCols			= pHdr.QH.B;
					nRows			= pHdr.QH.C;
					sBitsPerPixel	= pHdr.QH.E;
					// RLE is kept only when it fits the depth, 2 with 4 bpp or 1 with 8 bpp; any
					// other value, bitfields included, leaves sCompression 0, so a Windows 32-bit
					// bitfield image still reaches Read32.
					if ((pHdr.QH.F == (short)2 && sBitsPerPixel == 4) ||
					   (pHdr.QH.F == (short)1 && sBitsPerPixel == 8))
						sCompression = (short)pHdr.QH.F;		// BI_RLE4 or BI_RLE8
					break;
				case 2:		// OS/2 2.x header
					imageResolution.XNumerator = pHdr.RH.H;
					imageResolution.YNumerator = pHdr.RH.I;
					imageResolution.YDenominator = imageResolution.XDenominator = 1;
					nCols			= pHdr.RH.B;
					nRows			= pHdr.RH.C;
					sBitsPerPixel	= pHdr.RH.E;
					// The OS/2 2.x header's compression is taken as stored, with no depth check.
					sCompression	= (short)pHdr.RH.F;
					break;
				default:
				{
					break;
				}
			}	// switch

			// int.MinValue has no positive counterpart, so negating it below would give
			// int.MinValue again; it is rejected first.
			if (nRows == int.MinValue)
			{
				ImGearException.ThrowError( ImGearErrorCodes.INVALID_HEADER );
			}

			// A negative height marks top-down rows: ZH records it and the height turns positive.
			// Example: -100 gives 100 rows with ZH true.
			if (nRows < 0)
			{
				nRows = -nRows;
				pHdr.ZH = true;
			}

			switch (sBitsPerPixel)
			{
				case 1:
					// Each depth case builds the page's plane layout and stores in VD the reader
					// TP calls later.
					rgnBitsPerPlane = new int[]{1};
					pPage = new ImGearRasterPage(nCols, nRows, new ImGearColorSpace(ImGearColorSpaceIDs.eColorSpaceI), rgnBitsPerPlane, false);
					pHdr.VD = new IUB(ReadMono);
					break;
				case 4:
					rgnBitsPerPlane = new int[]{4};
					pPage = new ImGearRasterPage(nCols, nRows, new ImGearColorSpace(ImGearColorSpaceIDs.eColorSpaceI), rgnBitsPerPlane, false);
					if (sCompression == 0)
						pHdr.VD = new IUB(Read4);
					else
					{
						pHdr.VD = new IUB(Read4RLE);
						// RLE4 rows are always placed bottom-up, so a top-down flag is cleared
						// here with a warning; RLE8 below does the same.
						if (pHdr.ZH)
						{
							pHdr.ZH = false;
							ImGearWarning.D(ImGearErrorCodes.BAD_PARAMETER, HFC.B(290));
						}
					}
					break;
				case 8:
					rgnBitsPerPlane = new int[]{8};
					pPage = new ImGearRasterPage(nCols, nRows, new ImGearColorSpace(ImGearColorSpaceIDs.eColorSpaceI), rgnBitsPerPlane, false);
					if (sCompression == 0) {
						pHdr.VD = new IUB(Read8);
					}else
					{
						pHdr.VD = new IUB(Read8RLE);
						if (pHdr.ZH)
						{
							ImGearWarning.D(ImGearErrorCodes.BAD_PARAMETER, HFC.B(363));
                            pHdr.ZH = false;
						}
					}
					break;
				case 16:
					{
						// AI is set by ABB only for uncompressed 16-bit Windows images when
						// settings P is true and Q is 1; such pages become a single 12-bit gray
						// plane.
						if (pHdr.AI)
						{	// use grayscale
							rgnBitsPerPlane = new int[]{12};
							pPage = new ImGearRasterPage(nCols, nRows, new ImGearColorSpace(ImGearColorSpaceIDs.eColorSpaceGray), rgnBitsPerPlane, false);
							pHdr.VD = new IUB(ReadGray4);
						}
						else		// use BGR
						{
							// Otherwise each plane's width is the bit count of the matching mask,
							// red, green, blue. Example: the 565 masks give planes of 5, 6 and 5
							// bits.
							rgnBitsPerPlane		= new int[3];
							rgnBitsPerPlane[0]	= this.CountMaskBits(pHdr.TH);
							rgnBitsPerPlane[1]	= this.CountMaskBits(pHdr.UH);
							rgnBitsPerPlane[2]	= this.CountMaskBits(pHdr.VH);
							pPage = new ImGearRasterPage(nCols, nRows, new ImGearColorSpace(ImGearColorSpaceIDs.eColorSpaceBGR), rgnBitsPerPlane, false);
							pHdr.VD = new IUB(Read16);
						}
					}
					break;

				// Depth 24 allows no compression in any header parser, so it is always three 8-bit
				// planes read by Read24.
				case 24: // always 888
					rgnBitsPerPlane = new int[3]; rgnBitsPerPlane[2] = rgnBitsPerPlane[1] = rgnBitsPerPlane[0] = 8;
					pPage = new ImGearRasterPage(nCols, nRows, new ImGearColorSpace(ImGearColorSpaceIDs.eColorSpaceBGR), rgnBitsPerPlane, false);
					pHdr.VD = new IUB(Read24);
					break;

				case 32:
					{
						// Compression 0 or 3 gives a fixed three-plane 8-bit page; any other value
						// uses the masks, with a fourth plane only when WH is nonzero.
						if (sCompression == 0 || sCompression == 3)
						{
							rgnBitsPerPlane		= new int[3]; rgnBitsPerPlane[2] = rgnBitsPerPlane[1] = rgnBitsPerPlane[0] = 8;
							pPage = new ImGearRasterPage(nCols, nRows, new ImGearColorSpace(ImGearColorSpaceIDs.eColorSpaceBGR), rgnBitsPerPlane, false);
							pHdr.VD = new IUB(Read32);
						}
						else
						{
							if (pHdr.WH != 0)
								rgnBitsPerPlane		= new int[4];
							else
								rgnBitsPerPlane		= new int[3];


							rgnBitsPerPlane[0]	= this.CountMaskBits(pHdr.TH);
							rgnBitsPerPlane[1]	= this.CountMaskBits(pHdr.UH);
							rgnBitsPerPlane[2]	= this.CountMaskBits(pHdr.VH);

							ImGearColorSpaceIDs cs;
							if ( pHdr.WH != 0 )
							{
								rgnBitsPerPlane[3]	= this.CountMaskBits(pHdr.WH);
								// The fourth plane is dropped when the four widths together exceed
								// the pixel depth.
								if (rgnBitsPerPlane[0]+rgnBitsPerPlane[1]+rgnBitsPerPlane[2]+rgnBitsPerPlane[3] > sBitsPerPixel)
									rgnBitsPerPlane[3] = 0;		// should never happen, but just in case....
								cs = ImGearColorSpaceIDs.eColorSpaceExtBGR;
							}
							else
								cs = ImGearColorSpaceIDs.eColorSpaceBGR;

							pPage = new ImGearRasterPage(nCols, nRows, new ImGearColorSpace(cs), rgnBitsPerPlane, false);

							pHdr.VD = new IUB(Read32b);
						}

					}
					break;
			}
			// Both RLE forms report as BMP RLE, bitfields and 0 report none, and any other value
			// unknown; ZK hands RG back to callers.
			if (sCompression == CompressionRle4)
				pHdr.RG = ImGearCompressions.eCompressionBMPRLE;
			else if (sCompression == CompressionRle8)
				pHdr.RG = ImGearCompressions.eCompressionBMPRLE;
			else
                if(sCompression == 3)
                    pHdr.RG = ImGearCompressions.eCompressionNone; //bitfield
                else
				    pHdr.RG = sCompression == CompressionRgb ? ImGearCompressions.eCompressionNone : ImGearCompressions.eCompressionUnknown;

			// The page carries the resolution gathered above and the metadata tree RP built.
			pPage.DIB.ImageResolution	=	imageResolution;
			pPage.Metadata.Child		=	pHdr.AL;
			return pPage;
		}

		// ========================================================================

		private ImGearRGBQuad[] ReadPalette(WDB stream, int uPLanes, int dwCp, Boolean fHasReserved)
		{
			// nMaxColors is what EDB.C gives for this depth; dwCp is the header's colors-used
			// value, 0 when the header gives none.
			int nMaxColors = EDB.C(uPLanes);
			int nEntriesToSkip = 0;

			// With no count from the depth, dwCp alone sizes the table; if it is also 0 or
			// negative there is no palette and null is returned.
			if (nMaxColors == 0)
			{
				if (dwCp <= 0)
					return null;
				
				nMaxColors = dwCp;
			}
			else if (dwCp > 0 && dwCp < nMaxColors)
			{
				nEntriesToSkip = nMaxColors - dwCp;
			}

			int nColorsToRead = nMaxColors - nEntriesToSkip;
			int i;

			// read rgbquads; the table grows with the entries actually present in the stream
			ImGearRGBQuad [] pPalette = new ImGearRGBQuad[Math.Min(nMaxColors, 256)];

			// Windows and OS/2 2.x tables store four bytes per entry, the last one reserved; core
			// tables store three, so Reserved is set to 0 for them.
			if (fHasReserved)
			{
			    for (i = 0; i < nColorsToRead; i++)
			    {
				    // The table starts at no more than 256 entries and grows only when a present
				    // entry needs the room, so its size follows the entries read rather than a
				    // large dwCp. Example: nMaxColors 300 from dwCp grows to 300 when entry 256
				    // arrives.
				    if (i == pPalette.Length)
					    pPalette = GrowPalette(pPalette, nMaxColors);
				    pPalette[i].Blue		= stream.LB();
				    pPalette[i].Green		= stream.LB();
				    pPalette[i].Red			= stream.LB();
				    pPalette[i].Reserved	= stream.LB();
			    }
			}
			else
			{
			    for (i = 0; i < nColorsToRead; i++)
			    {
				    if (i == pPalette.Length)
					    pPalette = GrowPalette(pPalette, nMaxColors);
				    pPalette[i].Blue		= stream.LB();
				    pPalette[i].Green		= stream.LB();
				    pPalette[i].Red			= stream.LB();
				    pPalette[i].Reserved	= 0;
			    }
			}

			// Ensures the table reaches nMaxColors before the zero fill below.
			if (pPalette.Length < nMaxColors)
				pPalette = GrowPalette(pPalette, nMaxColors);

			for (; i < nMaxColors; i++)
			{
				pPalette[i].Blue = pPalette[i].Green = pPalette[i].Red = pPalette[i].Reserved = 0;
			}

			// if mono = black, white
			if (uPLanes == 1 && pPalette[0].Red == pPalette[1].Red &&
							pPalette[0].Green == pPalette[1].Green &&
							pPalette[0].Blue == pPalette[1].Blue)
			{
				// Applies only when the two mono entries are identical, e.g. both black; a palette
				// with distinct entries is kept as read.
				pPalette[0].Red		= pPalette[0].Green = pPalette[0].Blue = 0;
				pPalette[1].Red		= pPalette[1].Green = pPalette[1].Blue = 255;
			}
			return pPalette;
		}

		private static ImGearRGBQuad[] GrowPalette(ImGearRGBQuad[] palette, int nMaxColors)
		{
			// Doubles the length, to at least 1 from an empty array, but never beyond nMaxColors;
			// the long arithmetic keeps the doubling from overflowing int. Example: 256 entries
			// with nMaxColors 300 grow to 300, not 512.
			int nNewSize = (int)Math.Min(Math.Max((long)palette.Length * 2, 1L), (long)nMaxColors);
			ImGearRGBQuad[] grown = new ImGearRGBQuad[nNewSize];
			Array.Copy(palette, grown, palette.Length);
			return grown;
		}

		// ========================================================================

		///////////////////////////////////////////////////////////////////////////////////////
		// Name				:  ReadHeader
		// Description		:	Retrieves the Windows BMP info header, validates it,
		//						stores it as metadata if requested and reads the palette.

		public void ABB(WDB stream, PUB.JUB pInfo, int dwHeaderSize, out ImGearRGBQuad[] rgbqtPalette, PUB.KUB pSettings, Boolean bStoreMetaData)
		{
			// The caller has already taken the 4-byte size field, so dwBase marks the first field
			// after it and the padding skip below subtracts those 4 bytes.
			long dwBase = stream.GB;
			rgbqtPalette = null;
			// YD 1 tells UP to take its values from QH.
			pInfo.YD = 1;	// Windows 3.x header
			pInfo.QH.A	 =  dwHeaderSize;
			// Fields are assigned in file order; reordering these lines would shift every field.
			pInfo.QH.B	 =  stream.FC();	// Image width	(signed)
			pInfo.QH.C	 =  stream.FC();	// Image height	(signed)
			pInfo.QH.D	 =  stream.DC();	// Planes
			pInfo.QH.E	 =  stream.DC();	// Bits per pixel
			pInfo.QH.F	 =  stream.FC();	// Compression scheme
			pInfo.QH.G	 =  stream.FC();	// Size image
			pInfo.QH.H	 =  stream.FC();	// X pixels per meter (optional)
			pInfo.QH.I	 =  stream.FC();	// Y pixels per meter (Optional)
			pInfo.QH.J	 =  stream.FC();	// Colors used	(Optional)
			pInfo.QH.K	 =  stream.FC();	// Colors important	(Optional)

			// Depth 0, or any depth other than 1, 4, 8, 16, 24 and 32, throws before any metadata
			// is stored.
			switch(pInfo.QH.E)
			{
			case 0:
				ImGearException.ThrowError( ImGearErrorCodes.INVALID_FILE_FORMAT, HFC.B(434));
				break;
			case 1:
			case 4:
			case 8:
			case 16:
			case 24:
			case 32:
				break;
			default:
				ImGearException.ThrowError( ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(543), (int)(pInfo.QH.E));
				break;
			}

			// Leaves follow file field order; the image size field is not stored, and colors-used
			// and colors-important pass false where the others pass true.
			if( bStoreMetaData )
			{
				pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_COLSIZE				, pInfo.QH.A, ImGearNativeDataTypes.eTypeInt32Little,	true) );
				pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_WIDTH					, pInfo.QH.B, ImGearNativeDataTypes.eTypeInt32Little,	true) );
				pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_HEIGHT					, pInfo.QH.C, ImGearNativeDataTypes.eTypeInt32Little,	true) );
				pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_PLANES					, pInfo.QH.D, ImGearNativeDataTypes.eTypeInt16Little,	true) );
				pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_BITCOUNT				, pInfo.QH.E, ImGearNativeDataTypes.eTypeInt16Little,	true) );
				pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_COMPRESSION			, pInfo.QH.F, ImGearNativeDataTypes.eTypeInt32Little,	true) );
				pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_X_PELS_PER_METER		, pInfo.QH.H, ImGearNativeDataTypes.eTypeInt32Little,	true) );
				pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_Y_PELS_PER_METER		, pInfo.QH.I, ImGearNativeDataTypes.eTypeInt32Little,	true) );
				pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_CLR_USED				, pInfo.QH.J, ImGearNativeDataTypes.eTypeInt32Little,	false) );
				pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_CLR_IMPORTANT			, pInfo.QH.K, ImGearNativeDataTypes.eTypeInt32Little,	false) );
			}

			// validate compression and read the bit masks
			switch(pInfo.QH.E)
			{
			case 1:
				{
					// Depths 1, 4 and 8 accept compression 0, 1 or 2 whatever the depth; UP later
					// keeps RLE only when it matches 4 or 8 bpp.
					if( pInfo.QH.F != 0 && pInfo.QH.F != 1 && pInfo.QH.F != 2 )
					{
						ImGearException.ThrowError( ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(586), pInfo.QH.F);
					}

					break;
				}
			case 24:
				{
					if( pInfo.QH.F != 0 )	// no compression for 24 bpp
					{
						ImGearException.ThrowError( ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(586), pInfo.QH.F);
					}

					break;
				}
			case 4:
				{
					if( pInfo.QH.F != 0 && pInfo.QH.F != 1 && pInfo.QH.F != 2 )
					{
						ImGearException.ThrowError( ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(586), pInfo.QH.F);
					}

					break;
				}
			case 8:
				{
					if( pInfo.QH.F != 0 && pInfo.QH.F != 1 && pInfo.QH.F != 2 )
					{
						ImGearException.ThrowError( ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(586), pInfo.QH.F);
					}

					break;
				}
			case 16:
				{
					switch(pInfo.QH.F)
					{
					case 0:
						{
							// The grayscale path needs settings P true and Q equal to 1; it also
							// zeroes the colors-used value handed to ReadPalette below and keeps
							// the next two values in XH and YH.
							if(pSettings.P && (short)pSettings.Q == 1)
							{
								pInfo.AI = true;
								pInfo.QH.J	=	0;
								pInfo.XH = stream.FC();
								pInfo.YH = stream.FC();
							}
							else
							{	// default RGB masks
								// Uncompressed 16-bit data uses the 555 masks.
								pInfo.TH = PUB.RedMask555;
								pInfo.UH = PUB.GreenMask555;
								pInfo.VH = PUB.BlueMask555;
							}
							break;
						}
					case 3:
						{
							// Bitfields: the three masks follow the header fields. A zero mask
							// throws, and overlapping masks are replaced by 565. Example: red
							// 0xF800 and green 0x0FE0 share 0x0800, so the defaults apply.
							pInfo.TH = stream.FC();	// read red
							pInfo.UH = stream.FC();	// and green
							pInfo.VH = stream.FC();	// and blue masks
							if(pInfo.TH == 0 || pInfo.VH == 0 || pInfo.UH == 0)
							{
								ImGearException.ThrowError( ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(635) );
							}

							// if masks overlap we will use defaults
							if((pInfo.TH & pInfo.UH)!=0 || (pInfo.TH & pInfo.VH)!=0 || (pInfo.UH & pInfo.VH)!=0)
							{
								pInfo.TH = PUB.RedMask565;
								pInfo.UH = PUB.GreenMask565;
								pInfo.VH = PUB.BlueMask565;
							}
							break;
						}
						
					default:
						{
							ImGearException.ThrowError( ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(586), pInfo.QH.F);
							break;
						}
					}

					break;
				}
			case 32:
				{
					switch(pInfo.QH.F)
					{
					case 0:
						{
							// Uncompressed 32-bit takes no masks; TH, UH and VH keep their values,
							// 0 for a new JUB.
							break;
						}
					case 3:
						{
							pInfo.TH = stream.FC();	// read red
							pInfo.UH = stream.FC();	// and green
							pInfo.VH = stream.FC();	// and blue masks
							if(pInfo.TH == 0 || pInfo.VH == 0 || pInfo.UH == 0)
							{
								ImGearException.ThrowError( ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(635) );
							}

							// if masks overlap we will use defaults
							if((pInfo.TH & pInfo.UH)!=0 || (pInfo.TH & pInfo.VH)!=0 || (pInfo.UH & pInfo.VH)!=0)
							{
								// Overlapping 32-bit masks fall back to the 888 layout.
								pInfo.TH = PUB.RedMask888;
								pInfo.UH = PUB.GreenMask888;
								pInfo.VH = PUB.BlueMask888;
							}
							break;
						}
						
					default:
						{
							ImGearException.ThrowError( ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(586), pInfo.QH.F);
							break;
						}
					}
				}
				break;
			}

			// The rest of a longer header is stepped over so the palette starts where it should.
			// Example: a 108-byte header after 36 bytes of fields and 12 of masks has 48 consumed
			// and skips 108 - 48 - 4 = 56; a 40-byte header followed by masks skips nothing.
			Int64 dwFrom = stream.GB - dwBase;
			if (dwFrom < dwHeaderSize-4)
			{
				stream.OB(dwHeaderSize - dwFrom - 4, SDB.eFromCurrent);
			}

			// Windows entries carry the reserved byte, and colors-used limits how many are read.
			rgbqtPalette = ReadPalette(stream, pInfo.QH.E, pInfo.QH.J, true);	// read colors if exists
		}

		// ========================================================================

		/// <summary>
		/// Service to read the page header - MANDATORY
		/// </summary>
		public override IY RP(WDB stream, int nPageNumber, bool bStoreMetaData, BY pSettings)
		{
			JUB pInfo = new JUB();
			KUB pBmpSettings = (KUB)pSettings;
			ImGearRGBQuad[] rgbqtPalette = null;
			// SH marks where this BMP starts; the data offset and the array offsets are made
			// absolute by adding it.
			pInfo.SH = stream.GB;
			stream.BC = DBB.eBegin;
			// A new metadata tree for each header; every leaf below goes into it, and UP hands it
			// on to the page.
			pInfo.AL = new ImGearMetadataTree(ImGearMetadataFormats.eBMP, 1);
			pInfo.OH.A = stream.DC();
			int nHeaderSize;

			// In a bitmap array, entries are walked up to nPageNumber, each jump measured from SH;
			// after the chosen entry's 14-byte header comes that page's own 'BM' file header.
			// Asking past the last entry throws with both page numbers.
			if (pInfo.OH.A == SignatureBA)	// bitmap array, skip to the requested page
			{
				long dwOffset = stream.OB(-2, SDB.eFromCurrent);
				for (int nPage = 0; nPage <= nPageNumber; nPage++)
				{
					ArrayFileHeader header;
					header.Type = stream.DC();
					header.Size = stream.FC();
					header.OffsetToNext = stream.FC();
					header.ScreenWidth = stream.DC();
					header.ScreenHeight = stream.DC();
					if (nPage < nPageNumber)
					{
						if (header.OffsetToNext == 0)
							ImGearException.ThrowError(ImGearErrorCodes.DIB_CORRUPTED_BMP_HEADER, HFC.B(686), nPage, nPageNumber);
						else
							stream.OB(pInfo.SH + header.OffsetToNext, SDB.eFromBegin);
					}
				}
				pInfo.OH.A = stream.DC();
			}

			// Without 'BM', the value is treated as the start of a bare info header: OH.E stays 0,
			// so TP does not reposition, and only sizes 40, 108 and 124 are accepted.
			if (pInfo.OH.A != SignatureBM)
			{	// no file header, info header only
				stream.OB(-2, SDB.eFromCurrent);
				nHeaderSize = stream.FC();
				pInfo.OH.E = 0;
				if (nHeaderSize != InfoHeaderSize && nHeaderSize != V5HeaderSize && nHeaderSize != V4HeaderSize)
					ImGearException.ThrowError(ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(769), nHeaderSize);
			}
			else
			{
				pInfo.OH.B = stream.FC();	// file size
				pInfo.OH.C = stream.DC();	// reserved
				pInfo.OH.D = stream.DC();	// reserved
				pInfo.OH.E = stream.FC();	// data offset
				// The stored data offset is relative to the BMP's start. Example: 54 in a BMP
				// starting at 1000 becomes 1054.
				pInfo.OH.E += (int)pInfo.SH;
				nHeaderSize = stream.FC();
			}

			// The header size selects the layout, and YD tells UP which one to use: 0 core, 1
			// Windows, 2 OS/2 2.x.
			switch (nHeaderSize)
			{
				case 12:	// OS/2 1.x core header
					pInfo.YD = 0;
					pInfo.PH.A = nHeaderSize;
					pInfo.PH.B = stream.DC();	// width
					pInfo.PH.C = stream.DC();	// height
					pInfo.PH.D = stream.DC();	// planes
					pInfo.PH.E = stream.DC();	// bits per pixel
					// Core headers allow depths 1, 4, 8 and 24 and use three-byte palette entries
					// with no colors-used limit.
					switch (pInfo.PH.E)
					{
						case 1:
						case 4:
						case 8:
						case 24:
							if (bStoreMetaData)
							{
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_COLSIZE	, pInfo.PH.A, ImGearNativeDataTypes.eTypeInt32Little,	true) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_WIDTH		, pInfo.PH.B, ImGearNativeDataTypes.eTypeInt16Little,	true) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_HEIGHT		, pInfo.PH.C, ImGearNativeDataTypes.eTypeInt16Little,	true) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_PLANES		, pInfo.PH.D, ImGearNativeDataTypes.eTypeInt16Little,	true) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_BITCOUNT	, pInfo.PH.E, ImGearNativeDataTypes.eTypeInt16Little,	true) );
							}
							rgbqtPalette = ReadPalette(stream, pInfo.PH.E, 0, false);
							break;
						default:
							ImGearException.ThrowError(ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(543), (int)pInfo.PH.E);
							break;
					}
					break;

				case 40:
				case 108:
				case 124:	// Windows headers
					// Sizes 40, 108 and 124 share ABB, which steps over any part of the header it
					// does not parse.
					ABB(stream, pInfo, nHeaderSize, out rgbqtPalette, pBmpSettings, bStoreMetaData);
					break;

				case 64:	// OS/2 2.x header
					// Every field of the 64-byte header is taken in turn, 4 + 36 + 8 + 16 bytes,
					// so the palette follows with no skip.
					pInfo.YD = 2;
					pInfo.RH.A = nHeaderSize;
					pInfo.RH.B = stream.FC();
					pInfo.RH.C = stream.FC();
					pInfo.RH.D = stream.DC();
					pInfo.RH.E = stream.DC();
					pInfo.RH.F = stream.FC();
					pInfo.RH.G = stream.FC();
					pInfo.RH.H = stream.FC();
					pInfo.RH.I = stream.FC();
					pInfo.RH.J = stream.FC();
					pInfo.RH.K = stream.FC();
					pInfo.RH.L = stream.DC();
					pInfo.RH.M = stream.DC();
					pInfo.RH.N = stream.DC();
					pInfo.RH.O = stream.DC();
					pInfo.RH.P = stream.FC();
					pInfo.RH.Q = stream.FC();
					pInfo.RH.R = stream.FC();
					pInfo.RH.S = stream.FC();
					switch (pInfo.RH.E)
					{
						case 1:
						case 4:
						case 8:
						case 24:
							if (bStoreMetaData)
							{
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_COLSIZE			, pInfo.RH.A, ImGearNativeDataTypes.eTypeInt32Little,	true) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_WIDTH				, pInfo.RH.B, ImGearNativeDataTypes.eTypeInt32Little,	true) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_HEIGHT				, pInfo.RH.C, ImGearNativeDataTypes.eTypeInt32Little,	true) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_PLANES				, pInfo.RH.D, ImGearNativeDataTypes.eTypeInt16Little,	true) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_BITCOUNT			, pInfo.RH.E, ImGearNativeDataTypes.eTypeInt16Little,	true) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_COMPRESSION		, pInfo.RH.F, ImGearNativeDataTypes.eTypeInt32Little,	true) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_X_PELS_PER_METER	, pInfo.RH.H, ImGearNativeDataTypes.eTypeInt32Little,	true) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_Y_PELS_PER_METER	, pInfo.RH.I, ImGearNativeDataTypes.eTypeInt32Little,	true) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_CLR_USED			, pInfo.RH.J, ImGearNativeDataTypes.eTypeInt32Little,	false) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_CLR_IMPORTANT		, pInfo.RH.K, ImGearNativeDataTypes.eTypeInt32Little,	false) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_UNITS				, pInfo.RH.L, ImGearNativeDataTypes.eTypeInt16Little,	false) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_RECORDING			, pInfo.RH.N, ImGearNativeDataTypes.eTypeInt16Little,	false) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_RENDERING			, pInfo.RH.O, ImGearNativeDataTypes.eTypeInt16Little,	false) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_SIZE1				, pInfo.RH.P, ImGearNativeDataTypes.eTypeInt32Little,	false) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_SIZE2				, pInfo.RH.Q, ImGearNativeDataTypes.eTypeInt32Little,	false) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_COLOR_ENCODING		, pInfo.RH.R, ImGearNativeDataTypes.eTypeInt32Little,	false) );
								pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_IDENTIFIER			, pInfo.RH.S, ImGearNativeDataTypes.eTypeInt32Little,	false) );
							}
							// Only depths up to 8 read a palette; a 24-bit OS/2 image keeps
							// rgbqtPalette null.
							if (pInfo.RH.E <= 8)
								rgbqtPalette = ReadPalette(stream, pInfo.RH.E, pInfo.RH.J, true);

							// if mono = black, white
							if (pInfo.RH.E == 1 && rgbqtPalette[0].Red == rgbqtPalette[1].Red &&
											rgbqtPalette[0].Green == rgbqtPalette[1].Green &&
											rgbqtPalette[0].Blue == rgbqtPalette[1].Blue)
							{
								rgbqtPalette[0].Red		= rgbqtPalette[0].Green = rgbqtPalette[0].Blue = 0;
								rgbqtPalette[1].Red		= rgbqtPalette[1].Green = rgbqtPalette[1].Blue = 255;
							}
							break;
						default:
							ImGearException.ThrowError(ImGearErrorCodes.UNSUPPORTED_BIT_DEPTH, HFC.B(543), (int)pInfo.RH.E);
							break;
					}

					switch (pInfo.QH.E)
					{
						case 0:
						case 1:
						case 4:
						case 8:
						case 24:
							if (pInfo.QH.F != 0)
								ImGearException.ThrowError(ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(586), pInfo.QH.F);
							break;
						default:
							ImGearException.ThrowError(ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(586), pInfo.QH.F);
							break;
					}
					break;

				default:
					ImGearException.ThrowError(ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(769), nHeaderSize);
					break;
			}

			// The header type leaf is added after every header-specific leaf.
			if (bStoreMetaData)
				pInfo.AL.Children.Add( new ImGearMetadataLeaf( ImGearMetadataFormats.eBMP, (int)ImGearBMPTagIDs.eBI_HEADER_TYPE, pInfo.YD, ImGearNativeDataTypes.eTypeInt32Little, false) );

			// The palette travels with the header for later use.
			pInfo.CL = rgbqtPalette;
			return pInfo;
		}

		// ========================================================================


		/////////////////////////////////////////////////////////////////////////////////////////
		// Name				:  ReadPageData
		// Description		:  plugin calls ReadPageData for reading data and passes information it has from page header
		// Argument list	:  pPage	- Page object being read
		//						stream	- stream to read from
		//						pHeader	- the page header
		public override void TP(ImGearRasterPage pPage, WDB stream, IY pHeader)
		{
			JUB pInfo = (JUB)pHeader;

			// OH.E of 0 means no file header supplied an offset, so reading continues from where
			// RP stopped, right after the palette.
			if( pInfo.OH.E !=  0 )
			{
				stream.OB(pInfo.OH.E, SDB.eFromBegin);
			}

			// VD is set by UP, so UP must run on this header before TP.
			pInfo.VD(pPage, stream, pInfo);
		}

		// ------------------------------------------------------------

		private void ReadMono(ImGearRasterPage pPage, WDB stream, JUB pInfo)
		{
			NBB BmpDIB = (NBB) pPage.DIB;
			int cbBytesRead;
			// Each file row takes the 1 bpp stride. Example: width 250 is 250 bits, rounded to
			// 256, so 32 bytes.
			int dwStride = PUB.GetStride(BmpDIB.Width, 1);
			byte[] pLineInBit = new byte[dwStride];
			int[] pLine = HDB.O(BmpDIB.Width);

            try
			{
			    for(cbBytesRead = 0; cbBytesRead < BmpDIB.Height; cbBytesRead++)
			    {
					stream.MB(pLineInBit, 0, dwStride);
				    HDB.R(pLineInBit, 0, pLine, BmpDIB.Width);
				    // Top-down files fill rows in file order; bottom-up files fill from the last
				    // row upward.
				    if(pInfo.ZH)
					    BmpDIB.D[cbBytesRead] = HDB.P(pLine);
				    else
					    BmpDIB.D[BmpDIB.Height-cbBytesRead-1] = HDB.P(pLine);
			    }
			}
			catch (EndOfStreamException)
			{
				// A short file keeps the rows already placed and raises a warning instead of
				// failing; Read24 and the RLE readers behave the same way.
				ImGearWarning.D(ImGearErrorCodes.FILE_READ, HFC.B(804) );
            }
            finally
            {	// rewind stream
				long dwOffsetAfterRead = stream.OB(0, SDB.eFromBegin);
			}
		}

		// ------------------------------------------------------------

		private void Read4(ImGearRasterPage pPage, WDB stream, JUB pInfo)
		{
			OBB BmpDIB = (OBB) pPage.DIB;
			int dwStride = PUB.GetStride(BmpDIB.Width, 4);
			// One buffer, reused for every row, holds each packed 4-bit file row before it goes
			// with the raster row and Width to HDB.EB.
			byte[] pLine = new byte[dwStride];

			for (int cbBytesRead = 0; cbBytesRead < BmpDIB.Height; cbBytesRead++)
			{
				ImGearArrayRef arr;
				if(pInfo.ZH)
					arr = BmpDIB.GetRaster(cbBytesRead);
				else
					arr = BmpDIB.GetRaster(BmpDIB.Height-cbBytesRead-1);

				stream.MB(pLine, 0, dwStride);
				HDB.EB(pLine, 0, (byte[]) arr.Content, arr.Offset, BmpDIB.Width);
			}
		}

		// ------------------------------------------------------------

		private void Read8(ImGearRasterPage pPage, WDB stream, JUB pInfo)
		{
			OBB BmpDIB = (OBB) pPage.DIB;
			int dwStride = PUB.GetStride(BmpDIB.Width, 8);

			// The two loops differ only in row order; each file row goes straight into the
			// raster's buffer at its offset, a full padded stride long.
			if(pInfo.ZH)
			{
				for (int nLine = 0; nLine < BmpDIB.Height; nLine++)
				{
					ImGearArrayRef arr = BmpDIB.GetRaster(nLine);
					stream.MB((byte[]) arr.Content, arr.Offset, dwStride);
				}
			}
			else
			{	// bottom-up
				for(int cbBytesRead = 0; cbBytesRead < BmpDIB.Height; cbBytesRead++)
				{
					ImGearArrayRef arr = BmpDIB.GetRaster(BmpDIB.Height-cbBytesRead-1);
					stream.MB((byte[]) arr.Content, arr.Offset, dwStride);
				}
			}
		}

		// ------------------------------------------------------------

		private void Read24(ImGearRasterPage pPage, WDB stream, JUB pInfo)
		{
			OBB pBmpDIB = (OBB) pPage.DIB;
			// Example: width 5 at 24 bpp is 120 bits, rounded to 128, so 16 bytes per row, one of
			// them padding.
			int dwStride = PUB.GetStride(pBmpDIB.Width, 24);
            try
            {
			    for(int cbBytesRead = 0; cbBytesRead < pBmpDIB.Height; cbBytesRead++)
			    {
				    ImGearArrayRef arr;
				    if(pInfo.ZH)
						arr = pBmpDIB.GetRaster(cbBytesRead);
				    else
					    arr = pBmpDIB.GetRaster(pBmpDIB.Height-cbBytesRead-1);
				    
				    stream.MB((byte[]) arr.Content, arr.Offset, dwStride);
				    HDB.X((byte[]) arr.Content, arr.Offset, pBmpDIB.Width);
			    }
            }
            catch (EndOfStreamException)
            {
				ImGearWarning.D(ImGearErrorCodes.FILE_READ, HFC.B(804) );
			}
            finally
            {	// rewind stream
				long dwOffsetAfterRead = stream.OB(0, SDB.eFromBegin);
			}
		}

		// ------------------------------------------------------------

		private void Read32(ImGearRasterPage pPage, WDB stream, JUB pInfo)
		{
			OBB BmpDIB = (OBB) pPage.DIB;
			int dwStride = PUB.GetStride(BmpDIB.Width, 32);
			// At 32 bpp the stride is exactly four bytes per pixel, since 32 bits per pixel is
			// already a whole unit.
			byte[] pLineInLine = new byte[dwStride];
			for(int cbBytesRead = 0; cbBytesRead < BmpDIB.Height;cbBytesRead++)
			{
				ImGearArrayRef arr;
				if(pInfo.ZH)
					arr = BmpDIB.GetRaster(cbBytesRead);
				else
					arr = BmpDIB.GetRaster(BmpDIB.Height-cbBytesRead-1);

				stream.MB(pLineInLine, 0, dwStride);
				HDB.Y(pLineInLine, (byte[]) arr.Content, arr.Offset, BmpDIB.Width);
			}
		}

        // ------------------------------------------------------------

        private void ReadGray4(ImGearRasterPage pPage, WDB stream, JUB pInfo)
		{
            ImGearException.ThrowError( ImGearErrorCodes.INVALID_FILE_FORMAT, HFC.B(869) );
        }

		// ------------------------------------------------------------

		private void Read16(ImGearRasterPage pPage, WDB stream, JUB pInfo)
		{
			OBB BmpDIB = (OBB) pPage.DIB;
			// Padding left after Width two-byte values. Example: width 3 has stride 8, leaving 2
			// bytes to step over; width 4 leaves none.
			int dwCleanUpBytesCount = PUB.GetStride(BmpDIB.Width, 16) - BmpDIB.Width * 2;
			short[] pLineInLine = new short[BmpDIB.Width];

			for(int cbBytesRead = 0; cbBytesRead < BmpDIB.Height; cbBytesRead++)
			{
				ImGearArrayRef arr;
				if(pInfo.ZH)
					arr = BmpDIB.GetRaster(cbBytesRead);
				else
					arr = BmpDIB.GetRaster(BmpDIB.Height-cbBytesRead-1);

				int pixel;
				// The whole row is gathered before the masks in TH, UH and VH are applied through
				// HDB.GB.
				for(pixel = 0; pixel < BmpDIB.Width; pixel++)
					pLineInLine[pixel] = stream.DC();

				if (dwCleanUpBytesCount > 0)
					stream.OB(dwCleanUpBytesCount, SDB.eFromCurrent);

				HDB.GB(pLineInLine, arr.Content, arr.Offset, BmpDIB.Width, pInfo.TH, pInfo.UH, pInfo.VH);
			}
		}

		// ------------------------------------------------------------

		private void Read32b(ImGearRasterPage pPage, WDB stream, JUB pInfo)
		{
			OBB BmpDIB = (OBB) pPage.DIB;
			// At 32 bpp the stride always equals Width * 4, so this count is 0.
			int dwCleanUpBytesCount = PUB.GetStride(BmpDIB.Width, 32) - BmpDIB.Width * 4;
			int[] pLineInLine = new int[BmpDIB.Width];

			for(int cbBytesRead = 0; cbBytesRead < BmpDIB.Height; cbBytesRead++)
			{
				ImGearArrayRef arr;
				if(pInfo.ZH)
					arr = BmpDIB.GetRaster(cbBytesRead);
				else
					arr = BmpDIB.GetRaster(BmpDIB.Height-cbBytesRead-1);

                for(int pixel = 0; pixel < BmpDIB.Width; pixel++)
					pLineInLine[pixel] = stream.FC();

				if (dwCleanUpBytesCount > 0)
					stream.OB (dwCleanUpBytesCount, SDB.eFromCurrent);

				// All four masks, WH included, go to HDB.HB with the row.
				HDB.HB(pLineInLine, arr.Content, arr.Offset, BmpDIB.Width, pInfo.TH, pInfo.UH, pInfo.VH, pInfo.WH);
			}
		}

		// ------------------------------------------------------------

		/////////////////////////////////////////////////////////////////////////////////////////
		// Name				: ReadEncoded4Packaged
		// Description		: Control reading and decoding in the transmitted BMP RLE4 data
		private void Read4RLE(ImGearRasterPage pPage, WDB stream, JUB pInfo)
		{
			OBB BmpDIB = (OBB) pPage.DIB;
			TUB	smReadEncoded4RBGRAEntity = new TUB();
			// The decoded row is sized by the 8-bit stride, and one TUB instance handles every row
			// in order.
			int dwStride = PUB.GetStride(BmpDIB.Width, 8);
			byte[] pLineInLine = new byte[dwStride];
			try
			{
			    for(int cbBytesRead = 0; cbBytesRead < BmpDIB.Height; cbBytesRead++)
			    {
				    ImGearArrayRef arr;

					if(pInfo.ZH)
						arr = BmpDIB.GetRaster(cbBytesRead);
				    else
					    arr = BmpDIB.GetRaster(BmpDIB.Height - cbBytesRead - 1);

				    smReadEncoded4RBGRAEntity.DB(stream, pLineInLine, 0, dwStride);
				    HDB.EB(pLineInLine, 0, (byte[]) arr.Content, arr.Offset, dwStride);
			    }
			}
			catch (EndOfStreamException)
			{
				ImGearWarning.D(ImGearErrorCodes.FILE_READ, HFC.B(804) );
            }
			finally
			{	// rewind stream
				stream.OB(0, SDB.eFromBegin);
			}
		}

		// ------------------------------------------------------------

		private void Read8RLE(ImGearRasterPage pPage, WDB stream, JUB pInfo)
		{
			OBB BmpDIB = (OBB) pPage.DIB;
			int dwStride = PUB.GetStride(BmpDIB.Width, 8);
			// One SUB instance decodes every row in order, straight into each raster row.
			SUB smReadEncoded8RBGRAEntity = new SUB();
            try
            {			
				for (int nLine=0; nLine < BmpDIB.Height; nLine++)
			    {
				    ImGearArrayRef arr;
				    if(pInfo.ZH)
						arr = BmpDIB.GetRaster(nLine);
				    else
					    arr = BmpDIB.GetRaster(BmpDIB.Height - nLine - 1);

					smReadEncoded8RBGRAEntity.DB(stream, (byte[]) arr.Content, arr.Offset, dwStride);					
			    }
			}
            catch (EndOfStreamException)
            {
				ImGearWarning.D(ImGearErrorCodes.FILE_READ, HFC.B(804) );
			}
			finally
			{	// rewind stream
				stream.OB(0, SDB.eFromBegin);
			}
		}

		private int CountMaskBits(int mask)
		{
			// Trailing zero bits are shifted off, then bits are counted until the mask empties;
			// masking with 0x7FFFFFFF after each shift stops a set sign bit from being copied back
			// in. Example: 0x07E0 drops five zeros to 0x3F and counts 6; 0x05 counts 3, up to its
			// highest set bit.
			if (mask == 0)
				return 0;
			while ((mask & 1) == 0)
				mask = (mask >> 1) & 0x7FFFFFFF;
			int rbits = 0;
			while(true)
			{
				if(mask == 0)
					return rbits;
				rbits++;
				mask >>= 1;
				mask &= 0x7FFFFFFF;
			}
		}

		// ========================================================================

		private void SaveBitmapArray(WDB ReadStr, WDB WriteStr, ImGearMetadataHead pDTH, int nTotal)
		{
			throw new System.NotImplementedException(HFC.B(964));
		}

		private PUB.EUB ReadFileHeader(WDB stream)
		{
			PUB.EUB Info;
			// The signature is set rather than taken, because IP has already taken it before
			// reaching this.
			Info.A = PUB.SignatureBM; // 'BM'
			Info.B = stream.FC();
			Info.C = stream.DC();
			Info.D = stream.DC();
			Info.E = stream.FC();
			return Info;
		}

		private void WriteFileHeader(WDB stream, PUB.EUB info)
		{
			// Fields go out in the order ReadFileHeader takes them, so a copy keeps the input's
			// file size and data offset unchanged.
			stream.IB(info.A);
			stream.IB(info.B);
			stream.IB(info.C);
			stream.IB(info.D);
			stream.IB(info.E);
		}

		// ------------------------------------------------------------

		// BMPInfoPublic
		public class JUB : IY
		{
			public PUB.EUB	OH;		// file header
			public int		YD;		// header type
			/// <summary>
			/// Only one of PH, QH and RH is filled for a given header, as YD records.
			/// </summary>
			public PUB.FUB  PH;
			public PUB.GUB  QH;
			public PUB.HUB  RH;
			public long		SH;		// Base offset read on the beginning of BMP data
			/// <summary>
			/// TH, UH, VH and WH are the red, green, blue and fourth masks the 16- and 32-bit
			/// readers apply.
			/// </summary>
			public int		TH;
			public int		UH;
			public int		VH;
			public int		WH;
			/// <summary>
			/// XH and YH are set only on the 16-bit grayscale path.
			/// </summary>
			public int		XH;
			public int		YH;
			/// <summary>
			/// The row reader UP chooses and TP invokes.
			/// </summary>
			public PUB.IUB	VD;
			public Boolean	ZH;		// top-down row order
			/// <summary>
			/// Selects the single gray plane for 16-bit pages in UP.
			/// </summary>
			public Boolean	AI;
			/// <summary>
			/// The compression UP records; ZK returns it.
			/// </summary>
			public ImGearCompressions	RG;

			public override ImGearCompressions ZK
			{
				get
				{
					return RG;
				}
			}
		} // TMP_HEADER_INFO

		// ========================================================================

		/// <summary>
		/// Copies a Windows BMP file, rewriting its info header from the metadata.
		/// </summary>
		private void SaveBmpHeader(WDB inputStream, WDB outputStream, ImGearMetadataHead metadata, int pageNumber)
		{
			// The file header is copied as it stands and only the info header goes through UBB, so
			// file size and data offset stay those of the input.
			PUB.EUB inBmpHBaseHeader = ReadFileHeader(inputStream);

			WriteFileHeader(outputStream, inBmpHBaseHeader);

			UBB(inputStream, outputStream, metadata);
		}

		/// <summary>
		/// Takes the eleven fields of a Windows info header, starting with its size, and throws
		/// unless that size is 40, 108 or 124; the stream is left right after those 40 bytes.
		/// </summary>
		public static PUB.GUB PBB(WDB stream)
		{
			PUB.GUB head;
			head.A = stream.FC();
			head.B = stream.FC();
			head.C = stream.FC();
			head.D = stream.DC();
			head.E = stream.DC();
			head.F = stream.FC();
			head.G = stream.FC();
			head.H = stream.FC();
			head.I = stream.FC();
			head.J = stream.FC();
			head.K = stream.FC();
			if((head.A != InfoHeaderSize) && (head.A != V4HeaderSize) && (head.A != V5HeaderSize))
				ImGearException.ThrowError( ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(1077) );
			return head;
		}
		
		/// <summary>
		/// Writes the eleven fields in the order PBB takes them, so a header passed through both
		/// keeps its layout.
		/// </summary>
		public static void QBB(WDB stream, PUB.GUB head)
		{
			stream.IB(head.A);
			stream.IB(head.B);
			stream.IB(head.C);
			stream.IB(head.D);
			stream.IB(head.E);
			stream.IB(head.F);
			stream.IB(head.G);
			stream.IB(head.H);
			stream.IB(head.I);
			stream.IB(head.J);
			stream.IB(head.K);
		}

		/// <summary>
		/// The entry count comes from the depth: 2, 16 or 256 for palettes, 3 mask entries for 16-
		/// or 32-bit bitfields, none otherwise, with paletted depths capped by colors-used.
		/// Example: 8 bpp with J 20 takes 80 bytes; other depths throw.
		/// </summary>
		private static byte[] ReadColorTable(WDB stream, PUB.GUB head)
		{
			int plns;
			switch (head.E)
			{
				case 0: plns = 0;			break;
				case 1: plns = 2;			break;
				case 4: plns = 16;			break;
				case 8: plns = 256;			break;
				case 16:
				case 32: plns = head.F == 3 ? 3 : 0; break;
				case 24: plns = 0;			break;
				default: plns = 0;
					ImGearException.ThrowError( ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(1164) );
					break;
			}
			if(plns > 0 && head.J > 0 && head.E != 16 && head.E != 32)
				plns = System.Math.Min(plns, head.J);
			return stream.LC(plns*4);
		}

		/// <summary>
		/// A positive stored image size wins; otherwise uncompressed or bitfield data is stride
		/// times the absolute height, and compressed data without a size throws. Example: width 10,
		/// 24 bpp, height -20 gives 32 * 20 = 640.
		/// </summary>
		private static uint GetDataSize(PUB.GUB head)
		{	// calculate size of data
			uint bsize;
			if (head.G > 0)
				bsize = (uint) head.G;
			else if (head.F == 0 || head.F == 3)
				bsize = (uint)(GetStride(head.B, head.E) * Math.Abs((long)head.C));
			else
			{
				ImGearException.ThrowError( ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(1213) );
				bsize = 0;
			}
			return bsize;
		}

		/// <summary>
		/// Only colors-important is taken from the metadata, and only for depths up to 8 when it
		/// fits 1 &lt;&lt; depth; 300 at 8 bpp exceeds 256 and leaves K as read, with a warning, as
		/// does an int -1, which becomes the largest uint.
		/// </summary>
		public static PUB.GUB TBB(PUB.GUB head, ImGearMetadataTree tree)
		{	// Set up number of colors used by the image
			if (tree != null)
			{
				ImGearMetadataLeaf l = tree.Children.L((Enum)ImGearBMPTagIDs.eBI_CLR_IMPORTANT);
				if (l != null && l.Data != null && (l.Data is uint || l.Data is int))
				{
					uint v = (l.Data is uint) ? (uint) l.Data : (uint)(int)l.Data;
					if (head.E < 9)
					{
						int maxN = (1 << head.E);
						if (v <= maxN)
							head.K = (int) v;	// biClrImportant;
						else
							ImGearWarning.D( ImGearErrorCodes.BAD_OBJECT_DATA, HFC.B(1284) );
					}
				}
			}
			return head;
		}

		public static void UBB(WDB inputStream, WDB outputStream, ImGearMetadataHead DataTreeHeader)
		{
			// Output order is the rewritten info header, the untouched rest of the header, the
			// color table, then the image data.
			long startOfHdr = inputStream.GB;

			PUB.GUB head = PBB(inputStream);

			head = TBB(head, DataTreeHeader.Child as ImGearMetadataTree);

			QBB(outputStream, head);					// generate output header

			// copy the rest of the header structure
			int skipBytes = head.A - (int)(inputStream.GB - startOfHdr);
			if (skipBytes > 0)
				outputStream.IB(inputStream.LC(skipBytes));	// copy tail in header structure

			// copy Color Table
			byte[] pPaletteIn = ReadColorTable(inputStream, head);
			if (pPaletteIn.Length > 0)
				outputStream.IB(pPaletteIn);

			// copy image data
			pPaletteIn = inputStream.LC((int) GetDataSize(head));
			outputStream.IB(pPaletteIn);
		}

		// ========================================================================

		/// <summary>
		/// Writes the image with its header updated from the metadata.
		/// </summary>
		public override void IP(WDB stream, WDB stmDataStore, ImGearMetadataHead pTagsTree, int uPageNumber)
		{
			// The metadata must have a BMP tree at its root before anything is read; either check
			// failing throws.
			if (pTagsTree.Child == null )
			{
				ImGearException.ThrowError( ImGearErrorCodes.BAD_OBJECT_DATA, HFC.B(1375) );
			}
			if ( pTagsTree.Child.Format != ImGearMetadataFormats.eBMP || !(pTagsTree.Child is ImGearMetadataTree)  )
			{
				ImGearException.ThrowError( ImGearErrorCodes.BAD_OBJECT_DATA );
			}

			// rewind stream
			stream.BC = DBB.eBegin;
			stmDataStore.BC = DBB.eBegin;
			short sSignature = stream.DC();
			// Only the two signatures are handled; a stream starting with a bare info header
			// throws INVALID_HEADER.
			if (sSignature == PUB.SignatureBA)	// MultiImage BMP 'BA'
				SaveBitmapArray(stream, stmDataStore, pTagsTree, uPageNumber);
			else if (sSignature == PUB.SignatureBM)	// BM
				SaveBmpHeader(stream, stmDataStore, pTagsTree, uPageNumber);
			else
			{
				ImGearException.ThrowError( ImGearErrorCodes.INVALID_HEADER );
			}
		}


		// -----------------------------------------------------------------------------------

		// WRITE

		/// <summary>
		/// Routine for saving a page
		/// </summary>
		/// <param name="page"></param>
		/// <param name="stream"></param>
		/// <param name="nPageNumber"></param>
		/// <param name="eCompressionNumber"></param>
		/// <param name="psettings"></param>
		public override void EQ(ImGearRasterPage page, WDB stream, int nPageNumber, ImGearCompressions eCompressionNumber, ImGearSavingModes eSaveAsType, ImGearSaveOptions eSaveOptions, BY psettings)
		{
			KUB pSettings = (KUB) psettings;

			// Unknown compression is saved as none, and every save mode becomes the default one.
			if( eCompressionNumber == ImGearCompressions.eCompressionUnknown )
				eCompressionNumber = ImGearCompressions.eCompressionNone;

			if( eSaveAsType != ImGearSavingModes.eSaveDefault )
				eSaveAsType = ImGearSavingModes.eSaveDefault;

			using (XY lpConversionInfo = base.GQ(page, psettings, eCompressionNumber, eSaveOptions))
			{
				// A null conversion result throws before any byte is written.
				if( lpConversionInfo == null )
				{
					ImGearException.ThrowError( ImGearErrorCodes.UNSUPPORTED_FORMAT, HFC.B(1434), 1, (int)eCompressionNumber);
				}

				// GenerateHeader records where the file size and image size sit so both can be
				// filled once the data length is known.
				long dwSizePos;			// position of the file size
				long dwImageSizePos;	// position of the image size

				// saving file header
				GenerateHeader(page, stream, pSettings, lpConversionInfo, out dwSizePos, out dwImageSizePos);

				// save file data
				WQ(page, stream, pSettings, lpConversionInfo);

				int nEnd = (int)stream.GB;
				// dwSizePos lies just after the signature, so subtracting the size of a 16-bit
				// value steps back to the signature; when that size is the signature's width, the
				// file size is nEnd minus the header's start.
				int nFileSize = (int)(nEnd - (dwSizePos - ImGearNativeDataTypeHelper.GetValueSize(ImGearNativeDataTypes.eTypeUInt16Little)));
				stream.OB(dwSizePos, SDB.eFromBegin);
				stream.IB(nFileSize);
				// Only the Windows 95 header reports an image size position; the value is the end
				// less 14, 40 and four bytes per palette entry. Example: a 100x10 8-bit image with
				// 256 colors ending at 2078 gives 2078 - 14 - 40 - 1024 = 1000.
				if (dwImageSizePos != 0)
				{
					ImGearRGBQuad[] palette = lpConversionInfo.B.B;
					int nImageSize = nEnd - 14 - InfoHeaderSize - (palette == null ? 0 : palette.Length << 2);
					stream.OB(dwImageSizePos, SDB.eFromBegin);
					stream.IB(nImageSize);
				}
				// The stream ends up at the end of the written data.
				stream.OB(nEnd, SDB.eFromBegin);
			}
		}

		// ------------------------------------------------------------------------

		///////////////////////////////////////////////////////////////////////////////////////////
		//	Name:		WriteColorTable
		//	Description:writes the palette for all paletted images
		//	Parameters: pColors		-the color table
		//				stream		-the stream to write to
		//				AlphaReserved	-write the reserved byte of each entry

		private void WritePalette(ImGearRGBQuad[] pColors, WDB stream, bool AlphaReserved)
		{
			// A null palette, as for true color, writes nothing.
			if (pColors == null)
				return;

			// Four bytes per entry for the Windows and OS/2 2.x headers and three for the core
			// header, matching the entry sizes GenerateHeader counts into the data offset.
			if (AlphaReserved)
			{
				for (int i = 0; i < pColors.Length; i++)
				{
					stream.IB(pColors[i].Blue);
					stream.IB(pColors[i].Green);
					stream.IB(pColors[i].Red);
					stream.IB(pColors[i].Reserved);
				}
			}
			else
			{
				for (int i = 0; i < pColors.Length; i++)
				{
					stream.IB(pColors[i].Blue);
					stream.IB(pColors[i].Green);
					stream.IB(pColors[i].Red);
				}
			}
		}

		// ------------------------------------------------------------

		///<summary>
		/// Routines for getting the first node found with matching Format/Tag combination (support Format = eBMP, Tag = all)
		///</summary>
		public PUB.LUB XU(ImGearRasterPage pPage, ImGearMetadataFormats Format, int Tag)
		{
			return this.ReadPrivateInfo(pPage.Metadata, Format, Tag);
		}
		// ========================================================================

		///<summary>
		/// Routines for getting the first node found with matching Format/Tag combination (support Format = eBMP, Tag = all)
		///</summary>
		private PUB.LUB ReadPrivateInfo(ImGearMetadataHead metadata, ImGearMetadataFormats Format, int Tag)
		{
			// Every field starts null, and XBB and GenerateHeader write 0 for any still null, so
			// missing metadata gives zero header values.
			PUB.LUB	lpBMPInfoPub = new PUB.LUB();

			ImGearMetadataNode node = metadata.Child;
			if(node != null && (node is ImGearMetadataTree))
			{
				ImGearMetadataTree root = (ImGearMetadataTree) node;
				// Only a root tree whose format and tag both match is searched.
				if (root.Format == Format && root.Tag == Tag)
				{
					foreach(ImGearMetadataNode child in root.Children)
					{
						// Non-leaf children are skipped, but the first leaf of another format or
						// with non-int data ends the scan, so leaves after it are ignored.
						if (!(child is ImGearMetadataLeaf)) continue;
						ImGearMetadataLeaf leaf = (ImGearMetadataLeaf) child;
						if (leaf.Format != ImGearMetadataFormats.eBMP || !(leaf.Data is int)) break;
						switch ((ImGearBMPTagIDs) leaf.Tag)
						{
							case ImGearBMPTagIDs.eBI_CLR_USED:			lpBMPInfoPub.A = leaf.Data;	break;
							case ImGearBMPTagIDs.eBI_CLR_IMPORTANT:		lpBMPInfoPub.B = leaf.Data;	break;
							case ImGearBMPTagIDs.eBI_RECORDING:			lpBMPInfoPub.C = leaf.Data;	break;
							case ImGearBMPTagIDs.eBI_RENDERING:			lpBMPInfoPub.D = leaf.Data;	break;
							case ImGearBMPTagIDs.eBI_SIZE1:				lpBMPInfoPub.E = leaf.Data;	break;
							case ImGearBMPTagIDs.eBI_SIZE2:				lpBMPInfoPub.F = leaf.Data;	break;
							case ImGearBMPTagIDs.eBI_COLOR_ENCODING:	lpBMPInfoPub.G = leaf.Data;	break;
							case ImGearBMPTagIDs.eBI_IDENTIFIER:		lpBMPInfoPub.H = leaf.Data;	break;
							case ImGearBMPTagIDs.eBI_UNITS:				lpBMPInfoPub.I = leaf.Data;	break;
							default: break;
						}
					}
				}
			}

			return lpBMPInfoPub;
		}

		// ========================================================================

		///////////////////////////////////////////////////////////////////////////////////////////
		// Name:		GenerateWinHeader
		// Description:	Preserving information about image and create header in specific
		//				format (The size of the header is constant: 40bytes)
		// Parameters:
		//				pdwOffset	- receives the position of the image size field

		public void XBB(WDB stream, PUB.KUB opt, PUB.LUB lpInfoPriv, PUB.JUB lpHeader, PUB.OUB lpConvArgs, ImGearRasterPage page, XY pConvInfo, ImGearRGBQuad[] pixel_colormap, out long pdwOffset)
		{
			ImGearResolution page_res 	=	(ImGearResolution) page.DIB.ImageResolution;
            page_res.ConvertUnits(ImGearResolutionUnits.eCentimeters);

			lpHeader.QH.A = InfoHeaderSize;
			lpHeader.QH.B = page.DIB.Width;
			lpHeader.QH.C = page.DIB.Height;
			lpHeader.QH.D = 1;		// BMP support file only single-plane image
			// Depth is the sum of the target plane widths, and any total from 9 to 15 is written
			// as 16. Example: planes 5, 5, 5 total 15 and are written as 16.
			lpHeader.QH.E = (short) SumBits(pConvInfo.C);
			if (lpHeader.QH.E < 16 && lpHeader.QH.E >= 9)
				lpHeader.QH.E = 16;
			lpHeader.QH.F = lpConvArgs.C;	// compression
			lpHeader.QH.G = 0;
			// Each resolution is numerator over denominator rounded to nearest, or 0 without
			// units. Example: 58/5 is 11.6, written as 12.
			lpHeader.QH.H = page_res.Units == ImGearResolutionUnits.eNoUnits ? 0 : (int)(((double)page_res.XNumerator / (double)page_res.XDenominator) + .5);
			lpHeader.QH.I = page_res.Units == ImGearResolutionUnits.eNoUnits ? 0 : (int)(((double)page_res.YNumerator / (double)page_res.YDenominator) + .5);
			lpHeader.QH.J = lpInfoPriv.A == null ? 0 : (int) lpInfoPriv.A;
			lpHeader.QH.K = lpInfoPriv.B == null ? 0 : (int) lpInfoPriv.B;

			// The top-down setting stores a negative height, which UP reads back as top-down.
			if (opt.N)
				lpHeader.QH.C = -lpHeader.QH.C;	// use negative - top down

			stream.IB(lpHeader.QH.A);
			stream.IB(lpHeader.QH.B);
			stream.IB(lpHeader.QH.C);
			stream.IB(lpHeader.QH.D);
			stream.IB(lpHeader.QH.E);
			stream.IB(lpHeader.QH.F);
			// The image size field's position goes back to EQ, which fills it after the data; 0 is
			// written for now.
			pdwOffset = stream.GB;
			stream.IB(lpHeader.QH.G);
			stream.IB(lpHeader.QH.H);
			stream.IB(lpHeader.QH.I);
			stream.IB(lpHeader.QH.J);
			stream.IB(lpHeader.QH.K);

			WritePalette(pixel_colormap, stream, true);
		}

		// ------------------------------------------------------------

		/////////////////////////////////////////////////////////////////////////////////////////
		//	Name:		GenerateHeader
		//	Description: writes the file header and the info header of the requested type
		/////////////////////////////////////////////////////////////////////////////////////////

        private void GenerateHeader(ImGearRasterPage page, WDB stream, PUB.KUB opt, XY pConvInfo, out long pdwSizePos, out long pdwImageSizePos)
		{
			pdwSizePos = pdwImageSizePos = 0;
			// Colors-used, colors-important and the OS/2 extras come from the page's BMP metadata.
			PUB.LUB	lpInfoPriv = XU(page, ImGearMetadataFormats.eBMP, 1);

			ImGearRGBQuad[] pixel_colormap = pConvInfo.B.B;

			PUB.OUB	lpConvArgs = (PUB.OUB)pConvInfo.G;

			stream.BC = DBB.eBegin;

			// Generate general header and output is to file
			PUB.JUB	lpHeaderV2X = new PUB.JUB();
			lpHeaderV2X.OH.A = PUB.SignatureBM;
			lpHeaderV2X.OH.B = 0;	// file size, set after writing
			lpHeaderV2X.OH.C = 0;	// reserved
			lpHeaderV2X.OH.D = 0;	// reserved
			// The data offset is 14 plus the info header plus the palette, three bytes per entry
			// for the core header and four otherwise. Example: 256 colors with O = 1 give 14 + 40
			// + 1024 = 1078.
			int dwBMPSize = pixel_colormap == null ? 0 : pixel_colormap.Length * (opt.O == 0 ? 3 : 4);
			lpHeaderV2X.OH.E = 14 + dwBMPSize;	// data offset

			switch (opt.O)
			{
				case 0: // e_imc_WIN3xBMP:
					lpHeaderV2X.OH.E	+=	12;
					break;

				case 1: // e_imc_WIN95BMP:
					lpHeaderV2X.OH.E	+=	PUB.InfoHeaderSize;
					break;

				case 2: // e_imc_OS2BMP:
					lpHeaderV2X.OH.E	+=	PUB.Os2HeaderSize;
					break;

				default:
					ImGearException.ThrowError(ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(1572), opt.O);
					break;
			}

			// generate output header info
			stream.IB(lpHeaderV2X.OH.A);
			// EQ later writes the file size at this position.
			pdwSizePos = stream.GB;
			stream.IB(lpHeaderV2X.OH.B);
			stream.IB(lpHeaderV2X.OH.C);
			stream.IB(lpHeaderV2X.OH.D);
			stream.IB(lpHeaderV2X.OH.E);

			ImGearResolution	page_resolution =	(ImGearResolution) page.DIB.ImageResolution;
			page_resolution.ConvertUnits(ImGearResolutionUnits.eCentimeters);

			switch (opt.O)
			{
				case 0: // e_imc_WIN3xBMP
					{
						// The core header stores width and height as short, so the casts keep only
						// the low 16 bits, and it has no compression field or negative-height
						// form.
						lpHeaderV2X.PH.A = 12;
						lpHeaderV2X.PH.B = (short) page.DIB.Width;
						lpHeaderV2X.PH.C = (short) page.DIB.Height;
						lpHeaderV2X.PH.D = 1;
						lpHeaderV2X.PH.E = (short) SumBits(pConvInfo.C);
						if (lpHeaderV2X.PH.E < 16 && lpHeaderV2X.PH.E >= 9)
							lpHeaderV2X.PH.E = 16;

						// generate output
						stream.IB(lpHeaderV2X.PH.A);
						stream.IB(lpHeaderV2X.PH.B);
						stream.IB(lpHeaderV2X.PH.C);
						stream.IB(lpHeaderV2X.PH.D);
						stream.IB(lpHeaderV2X.PH.E);
						WritePalette(pixel_colormap, stream, false);
						break;
					}

				case 1: // e_imc_WIN95BMP
					{
						XBB(stream, opt, lpInfoPriv, lpHeaderV2X, lpConvArgs, page, pConvInfo, pixel_colormap, out pdwImageSizePos);
                        break;
					}

				case 2: // e_imc_OS2BMP
					{
						// The OS/2 2.x header is written in full, 64 bytes, with its extras taken
						// from the metadata.
						lpHeaderV2X.RH.A = 64;
						lpHeaderV2X.RH.B		=	page.DIB.Width;
						lpHeaderV2X.RH.C		=	page.DIB.Height;
						lpHeaderV2X.RH.D		=	1;
						lpHeaderV2X.RH.E		=	(short) SumBits(pConvInfo.C);
						if (lpHeaderV2X.RH.E < 16 && lpHeaderV2X.RH.E >= 9)
							lpHeaderV2X.RH.E = 16;
						lpHeaderV2X.RH.F = lpConvArgs.C;
						lpHeaderV2X.RH.G = 0;
						lpHeaderV2X.RH.H = (int)(((double)page_resolution.XNumerator / (double)page_resolution.XDenominator) + .5);
						lpHeaderV2X.RH.I = (int)(((double)page_resolution.YNumerator / (double)page_resolution.YDenominator) + .5);
						lpHeaderV2X.RH.J = lpInfoPriv.A == null ? 0 : (int) lpInfoPriv.A;
						lpHeaderV2X.RH.K = lpInfoPriv.B == null ? 0 : (int) lpInfoPriv.B;
						lpHeaderV2X.RH.L = lpInfoPriv.I == null ? (short) 0 : (short)(int) lpInfoPriv.I;
						lpHeaderV2X.RH.M = 0;
						lpHeaderV2X.RH.N = lpInfoPriv.C == null ? (short) 0 : (short)(int) lpInfoPriv.C;
						lpHeaderV2X.RH.O = lpInfoPriv.D == null ? (short) 0 : (short)(int) lpInfoPriv.D;
						lpHeaderV2X.RH.P = lpInfoPriv.E == null ? 0 : (int) lpInfoPriv.E;
						lpHeaderV2X.RH.Q = lpInfoPriv.F == null ? 0 : (int) lpInfoPriv.F;
						lpHeaderV2X.RH.R = lpInfoPriv.G == null ? 0 : (int) lpInfoPriv.G;
						lpHeaderV2X.RH.S = lpInfoPriv.H == null ? 0 : (int) lpInfoPriv.H;

						// Uncompressed images store height times stride, computed before the
						// height is negated so it stays positive. Example: 8-bit, width 100,
						// height 10 gives 1000; compressed images keep 0.
						if (lpConvArgs.C == 0)
							lpHeaderV2X.RH.G = page.DIB.Height * PUB.GetStride(page.DIB.Width, lpHeaderV2X.RH.E);

						if (opt.N)
							lpHeaderV2X.RH.C = -lpHeaderV2X.RH.C;	// use neg - top down

						stream.IB(lpHeaderV2X.RH.A);
						stream.IB(lpHeaderV2X.RH.B);
						stream.IB(lpHeaderV2X.RH.C);
						stream.IB(lpHeaderV2X.RH.D);
						stream.IB(lpHeaderV2X.RH.E);
						stream.IB(lpHeaderV2X.RH.F);
						stream.IB(lpHeaderV2X.RH.G);
						stream.IB(lpHeaderV2X.RH.H);
						stream.IB(lpHeaderV2X.RH.I);
						stream.IB(lpHeaderV2X.RH.J);
						stream.IB(lpHeaderV2X.RH.K);
						stream.IB(lpHeaderV2X.RH.L);
						stream.IB(lpHeaderV2X.RH.M); // always 0
						stream.IB(lpHeaderV2X.RH.N);
						stream.IB(lpHeaderV2X.RH.O);
						stream.IB(lpHeaderV2X.RH.P);
						stream.IB(lpHeaderV2X.RH.Q);
						stream.IB(lpHeaderV2X.RH.R);
						stream.IB(lpHeaderV2X.RH.S);
						WritePalette(pixel_colormap, stream, true);
						break;
					}

				default:
                    ImGearException.ThrowError(ImGearErrorCodes.BAD_ATTRIBUTE, HFC.B(1572), opt.O);
					break;
			}

			return;
		}

		// ------------------------------------------------------------

		/////////////////////////////////////////////////////////////////////////////////////////
		// Name:		WriteBits
		// Description:	writes all rows in file order, using the row writer chosen for the conversion
		// Parameters:	page		- the image being written out
		//				stream		- the stream to write to
		//				opt			- save settings
		//				pConvInfo	- previously queried conversion info

		public void WQ(ImGearRasterPage page, WDB stream, PUB.KUB opt, XY pConvInfo)
		{
			PUB.OUB	lpConvArgs = (PUB.OUB) pConvInfo.G;
			// The stride follows the target depth, e.g. width 10 at 4 bits is 40 bits, rounded to
			// 64, so 8 bytes; it goes to UUB with the height and row order.
			int dwStride = PUB.GetStride(page.DIB.Width, SumBits(pConvInfo.C));
			UUB BMPEncoder = new UUB(opt.N, page.DIB.Height, dwStride);

			bool isTopDown = opt.N;
			int nLine;

			// Top-down writes raster rows 0 to Height-1; bottom-up writes Height-1 down to 0, the
			// pre-decrement in the loop header supplying each row number before the call.
			if (isTopDown)
			{
				for (nLine = 0; nLine < page.DIB.Height; nLine++)
					lpConvArgs.B.Invoke(page, stream, pConvInfo, nLine, BMPEncoder);
			}
			else
			{
				for (nLine = page.DIB.Height; nLine > 0; lpConvArgs.B.Invoke(page, stream, pConvInfo, --nLine, BMPEncoder)) ;
			}

			return;
		}

		// ------------------------------------------------------------

		/////////////////////////////////////////////////////////////////////////////////////////
		// Name				:  MWB3NOCONV
		// Description		:  No conversion at all. Simply copy the data
		// Return value		:  None
		// Argument list	:  page				- points to the ImagePage object being saved
		//						stream				- the stream to write to
		//						pConvInfo			- conversion parameters
		//						line				- the line being processed
		//						BMPEncoder			- BMP Encoder
		private void WriteMono(ImGearRasterPage page, WDB stream, XY pConvInfo, int line, UUB BMPEncoder)
		{
			// Each writer fetches the converted row for the line through pConvInfo.K before
			// encoding it.
			ImGearArrayRef arr = pConvInfo.K.Invoke(page.DIB, line, pConvInfo);
			HDB.S((int[])arr.Content, BMPEncoder.N, arr.Offset, BMPEncoder.M);
			stream.IB(BMPEncoder.N);
		}

		// ------------------------------------------------------------

		/////////////////////////////////////////////////////////////////////////////////////////
		// Name				: WritePackBits
		// Description		:	Packs a 4 bit row and then writes the converted data
		// Return value		:	None
		// Argument list	:	page		- the image being written out
		//						stream		- the stream to write to
		//						pConvInfo	- conversion details
		//						line		- line to write
		private void WritePacked4(ImGearRasterPage page, WDB stream, XY pConvInfo, int line, UUB BMPEncoder)
		{
			ImGearArrayRef arr = pConvInfo.K.Invoke(page.DIB, line, pConvInfo);
			HDB.FB((byte[])arr.Content, arr.Offset, (byte[])BMPEncoder.N, BMPEncoder.M, page.DIB.Width);
			stream.IB(BMPEncoder.N);
		}

		// ------------------------------------------------------------

		/////////////////////////////////////////////////////////////////////////////////////////
		// Name:		EncodeBits
		// Description:	Writes an 8 bit row as it is
		// Return value:
		// Parameters:	page		- the image being written out
		//			   stream		- the stream to write to
		//			   pConvInfo	- conversion details
		//			   line		- line to write
		private void WriteRaw8(ImGearRasterPage page, WDB stream, XY pConvInfo, int line, UUB BMPEncoder)
		{
			ImGearArrayRef arr = pConvInfo.K.Invoke(page.DIB, line, pConvInfo);
			// The converted row is written straight from its buffer, BMPEncoder.M bytes long, with
			// no copy.
			stream.IB((byte[])arr.Content, arr.Offset, BMPEncoder.M);
		}

		/// <summary>
		/// Totals the target plane widths, e.g. 8, 8, 8 gives 24.
		/// </summary>
		private int SumBits(int[] bits)
		{
			int sum = 0;
			for (int i = 0; i < bits.Length; i++)
				sum += bits[i];
			return sum;
		}

		// ------------------------------------------------------------

		private void WriteTrueColor(ImGearRasterPage page, WDB stream, XY pConvInfo, int line, UUB BMPEncoder)
		{
			ImGearArrayRef arr = pConvInfo.K.Invoke(page.DIB, line, pConvInfo);
            // The row is copied into the encoder's buffer first, so HDB.X works on the copy and
            // not on the row fetched from the page.
            System.Array.Copy((byte[])arr.Content, arr.Offset, BMPEncoder.N, 0, BMPEncoder.M);
            HDB.X((byte[])BMPEncoder.N, 0, page.DIB.Width);
			stream.IB((byte[])BMPEncoder.N, 0, BMPEncoder.M);
		}

		// ------------------------------------------------------------

		private void Write555(ImGearRasterPage page, WDB stream, XY pConvInfo, int line, UUB BMPEncoder)
		{
		}

		private void Write888(ImGearRasterPage page, WDB stream, XY pConvInfo, int line, UUB BMPEncoder)
		{
		}

		// ------------------------------------------------------------

		/////////////////////////////////////////////////////////////////////////////////////////
		// Name				:  WritePackBits4
		// Description		:  Converts a single row of a paletted image to RLE4 compressed data
		// Return value		:  The routine writes the data directly to the file image
		// Argument list	:  page		- the image being written out
		//						stream		- the archive being written to
		//						pConvInfo	- conversion details
		//						line		- line to write
		//						BMPEncoder	- BMP Encoder
		private void WriteRLE4(ImGearRasterPage page, WDB stream, XY pConvInfo, int line, UUB BMPEncoder)
		{
			ImGearArrayRef arr = pConvInfo.K.Invoke(page.DIB, line, pConvInfo);
			// A new encoder is made for every row from BMPEncoder.W, and the row number travels
			// with the data.
			VUB RLE4Encoder = new VUB(BMPEncoder.W);
			RLE4Encoder.Y(stream, (byte[])arr.Content, arr.Offset, page.DIB.Width, line);
			return;
		}

		// ------------------------------------------------------------

		/////////////////////////////////////////////////////////////////////////////////////////
		// Name				:  WritePackBits8
		// Description		:  Converts a single row of a paletted image to RLE8 compressed data
		// Return value		:  The routine writes the data directly to the file image
		// Argument list	:  page		- the image being written out
		//						stream		- the archive being written to
		//						line		- the row being written
		//						pConvInfo	- conversion details
		private void WriteRLE8(ImGearRasterPage page, WDB stream, XY pConvInfo, int line, UUB BMPEncoder)
		{
			ImGearArrayRef arr = pConvInfo.K.Invoke(page.DIB, line, pConvInfo);
			WUB RLE8Encoder = new WUB(BMPEncoder.W);
			// RLE8 passes the padded 8-bit stride as the length, where RLE4 passes the pixel
			// width.
			RLE8Encoder.Y(stream, (byte[])arr.Content, arr.Offset, PUB.GetStride(page.DIB.Width, 8), line);
		}

		// ------------------------------------------------------------

		private int[] GetMasks(int[] masks, int bits)
		{
			int[] r = new int[4];
			r[0] = r[1] = r[2] = r[3] = 0;
			return r;
		}

		// SaveTypeBMPEncoderWrap 
		// ==============================================================
		public override XY GQ(ImGearRasterPage page, BY pOptions, ImGearCompressions eCompression, ImGearSaveOptions type, bool savePrivate)
		{
			KUB	pSettings = (KUB)pOptions;
			bool	bIsAvailableConversion = false;

			// check compression type and get list of colors for suitable conversion
			switch (eCompression)
			{
			    // Only none and BMP RLE are supported; any other compression returns null at once.
			    case ImGearCompressions.eCompressionNone:
				    break;
			    case ImGearCompressions.eCompressionBMPRLE:
				    // RLE with O of 0 or 2 sets the flag that makes this method return null; with
				    // the Windows 95 header it is left to the checks below.
				    if (pSettings.O != 1)
					    bIsAvailableConversion = true;
				    break;
			    default:
				    return null;
			}

			int targets = 0;
			// targets bit 1 adds the mono and 24-bit candidates, while 4- and 8-bit paletted
			// candidates are always offered. Example: O = 1 without RLE gives targets 3, listing
			// all four; with RLE it stays 0, leaving only the depths RLE4 and RLE8 cover.
			switch (pSettings.O)
			{
				case 2: // e_imc_OS2BMP:
				case 0: // e_imc_WIN3xBMP:
				{
					// A top-down core header sets the flag, since GenerateHeader never negates the
					// core header's height.
					if (pSettings.N && pSettings.O == 0)
						bIsAvailableConversion = true;
					targets = 1;
					break;
				}
				default: // e_imc_WIN95BMP:
				{
					// Any other O is rewritten to 1 on the settings object itself, so later reads
					// of O see the Windows 95 kind.
					pSettings.O = 1;
					if (eCompression == ImGearCompressions.eCompressionBMPRLE)
					{
						// Top-down RLE sets the flag as well.
						if (pSettings.N)
							bIsAvailableConversion = true;
					}
					else
						targets = 3;
					break;
				}
			}

			if (bIsAvailableConversion)
				return null;

			ArrayList	pTargetDIBList = new ArrayList();
			if ((targets & 1) != 0)
			{
				pTargetDIBList.Add(new EZ(ImGearColorSpaceIDs.eColorSpaceI, 1, 0, new PUB.OUB(PUB.NUB.A)));
				pTargetDIBList.Add(new EZ(ImGearColorSpaceIDs.eColorSpaceBGR, 8, 0, new PUB.OUB(PUB.NUB.D)));
			}
			pTargetDIBList.Add(new EZ(ImGearColorSpaceIDs.eColorSpaceI, 4, 0, new PUB.OUB(PUB.NUB.B)));
			int rgbIndex = pTargetDIBList.Add(new EZ(ImGearColorSpaceIDs.eColorSpaceI, 8, 0, new PUB.OUB(PUB.NUB.C)));

			// GZ.U picks one candidate from the list; a null pick returns null.
			XY	res = GZ.U(page, pTargetDIBList, type, savePrivate);
			if (res == null)
				return null;

			PUB.OUB lpConvArgs = (PUB.OUB) res.G;
			// The chosen candidate's OUB receives the compression written to the header in C and
			// the row writer WQ calls in B. Example: the 8-bit palette with RLE gives C = 1 and
			// WriteRLE8.
			switch (lpConvArgs.A)
			{
				case PUB.NUB.A:
					lpConvArgs.C = 0;
					lpConvArgs.B = new PUB.MUB(WriteMono);
					break;

				case PUB.NUB.B:
					if (eCompression == ImGearCompressions.eCompressionBMPRLE)
					{
						lpConvArgs.C = 2; // BI_RLE4
						lpConvArgs.B = new PUB.MUB(WriteRLE4);
					}
					else
					{
						lpConvArgs.C = 0; // BI_RGB
						lpConvArgs.B = new PUB.MUB(WritePacked4);
					}
					break;

				case PUB.NUB.C:
					if (eCompression == ImGearCompressions.eCompressionBMPRLE)
					{
						lpConvArgs.C = 1; // BI_RLE8
						lpConvArgs.B = new PUB.MUB(WriteRLE8);
					}
					else
					{
						lpConvArgs.C = 0; // BI_RGB
						lpConvArgs.B = new PUB.MUB(WriteRaw8);
					}
					break;

				case PUB.NUB.D:
					lpConvArgs.C = 0;
					lpConvArgs.B = new PUB.MUB(WriteTrueColor);
					break;

				case PUB.NUB.E:
					{
						int[] sss	=	GetMasks(res.C, 16);
						lpConvArgs.D =	sss[0];
						lpConvArgs.E =	sss[1];
						lpConvArgs.F =	sss[2];
						lpConvArgs.B = new PUB.MUB(Write555);

						if (lpConvArgs.D == PUB.RedMask555 && lpConvArgs.E == PUB.GreenMask555 && lpConvArgs.F == PUB.BlueMask555)
							lpConvArgs.C = 0; // BI_RGB
						else
							lpConvArgs.C = 3; // bitfields
						break;
					}

				case PUB.NUB.F:
					{
						int[] sss	=	GetMasks(res.C, 32);
						lpConvArgs.D =	sss[0];
						lpConvArgs.E =	sss[1];
						lpConvArgs.F =	sss[2];

						if (sss.Length == 4)
							lpConvArgs.G = sss[3];

						lpConvArgs.B = new PUB.MUB(Write888);
						lpConvArgs.C = 3; // bitfields
						break;
					}

				default:
				{
					ImGearException.ThrowError( ImGearErrorCodes.UNSUPPORTED_FORMAT, HFC.B(1607) );
					break;
				}
			}

			return res;
		}

		// ------------------------------------------------------------
        #region Inner Types...
		// ------------------------------------------------------------

		public enum NUB : int
		{
			A = 1,	// monochrome
			B = 2,	// 4 bit palette
			C = 3,	// 8 bit palette
			D = 4,	// 24 bit true color
			E = 5,	// 16 bit 555
			F = 6	// 32 bit 888
		} // zColorTypes

		// BMPSaveInfo
		public class OUB
		{
			/// <summary>
			/// A names the candidate type; GQ fills B and C, and D to G for bitfields, once the
			/// choice is made.
			/// </summary>
			public PUB.NUB		A;
			public PUB.MUB			B;
			public int			C;
			public int			D;
			public int			E;
			public int			F;
			public int			G;

			public OUB(PUB.NUB A)
			{
				this.A = A;
			}
		} // BMPSRec

		/// <summary>
		/// IUB is the row-reader shape stored in JUB.VD; MUB is the per-row writer stored in OUB.B,
		/// called once for each raster row.
		/// </summary>
		public delegate void IUB(ImGearRasterPage page, WDB stream, PUB.JUB hdr);
		public delegate void MUB(ImGearRasterPage page, WDB stream, XY convInfo, int rastNum, UUB BMPEncoder);

		/// <summary>
		/// Represents the generic BMP header.
		/// </summary>
		public struct EUB
		{
			/// <summary>
			/// Fields in file order: signature, file size, two reserved values, data offset.
			/// </summary>
			public short A;
			public int B;
			public short C;
			public short D;
			public int E;
		}

		/// <summary>
		/// Represents the OS/2 1.x Bitmap header
		/// </summary>
		public struct FUB
		{
			/// <summary>
			/// Core header: size, then width, height, planes and depth, each a short.
			/// </summary>
			public	int	   A;
			public short B;
			public short C;
			public short D;
			public short E;
		}

		/// <summary>
		/// Windows info header in file order: size, width, height, planes, depth, compression,
		/// image size, X and Y resolution, colors used, colors important.
		/// </summary>
		public struct GUB
		{
			public int A;
			public int B;
			public int C;
			public short D;
			public short E;
			public int F;
			public int G;
			public int H;
			public int I;
			public int J;
			public int K;
		}

		/// <summary>
		/// OS/2 2.x header: the same eleven fields, then units, a field always written as 0,
		/// recording, rendering, two sizes, color encoding and identifier.
		/// </summary>
		public struct HUB
		{
			public int A;
			public int B;
			public int C;
			public short D;
			public short E;
			public int F;
			public int G;
			public int H;
			public int I;
			public int J;
			public int K;
			public short L;
			public short M;
			public short N;
			public short O;
			public int P;
			public int Q;
			public int R;
			public int S;
		}

		// BMPOptions
		public class KUB : BY
		{
			/// <summary>
			/// N asks for top-down rows on save; O picks the header kind, 0 core, 1 Windows 95, 2
			/// OS/2; P together with Q equal to 1 selects 16-bit grayscale reading.
			/// </summary>
			public bool N;
			public int O;
			public bool P;
			public int Q;
		} // struct SettingsInfo

		public class LUB
		{
			public object		A;
			public object		B;
			public object		C;
			public object		D;
			public object		E;
			public object		F;
			public object		G;
			public object		H;
			public object		I;
		}

        // ------------------------------------------------------------
        #endregion .. Inner Types
        // ------------------------------------------------------------
	} // class BMPFormat
} // namespace
