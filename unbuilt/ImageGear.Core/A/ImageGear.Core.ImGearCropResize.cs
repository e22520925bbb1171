/*
 * Resamples a rectangle of an image into a clipped destination one row at a time, averaging each
 * destination pixel over the source pixels its area covers, using fixed-point weights.
 * CropResizeSource presents the image's rows in a form ready for resampling: indexed color rows
 * are expanded through the palette to three bytes per pixel, and rows needing gray conversion go
 * through a converter that persists across rows. Both kinds are cached per source row; other rows
 * come straight from the image. CropResizeScaler owns one such source, and its constructor clamps
 * quality, derives the ratios and divisor, and precomputes per-column source spans and weights
 * once. Each call to a ResizeLine method, chosen by ProcessLine from bytes per channel, rebuilds
 * the row weights, sums weighted source rows into an accumulator, folds columns through the stored
 * spans and writes rounded averages into the caller's line.
 */
using System;
using System.Runtime.InteropServices;

namespace A
{
    /// <summary>
    /// Implements class for crop and resize operations
    /// </summary>
    internal class CropResizeSource
    {
        /// <summary>
        /// The image being read; it is null until Initialize, and HasImage tests it. Before then
        /// GetChannelDepth, GetChannelCount, GetBytesPerChannel, GetLineWidth and GetWidth return
        /// 0.
        /// </summary>
        public OBB Dib;
        /// <summary>
        /// Holds one slot per source row, filled lazily by GetLine for indexed or gray-converted
        /// rows; rows read straight from Dib are not stored here. Initialize sizes it to
        /// Dib.Height, so a row index outside 0 to Height - 1 throws.
        /// </summary>
        public object[] LineCache;
        /// <summary>
        /// Bit depths of the converted output: a single 8 for the pure gray target, three 8s
        /// otherwise. Several getters take entry 0 as the depth of every channel and the array
        /// length as the channel count.
        /// </summary>
        public int[] TargetDepths;
        /// <summary>
        /// Starts as RGB from the constructor and is replaced by gray only when Initialize picks
        /// the one-channel target. GetColorSpace returns it whenever rows are expanded or
        /// converted.
        /// </summary>
        public ImageGear.Core.ImGearColorSpace TargetColorSpace;
        /// <summary>
        /// True when IsGrayscale accepts the image. It routes GetLine through ConvertLine even when
        /// alpha or extra channels force a three-channel target.
        /// </summary>
        public bool ConvertToGray;
        /// <summary>
        /// Created on the first ConvertLine call and reused for later rows, which only move its
        /// rectangles.
        /// </summary>
        public IS.GS Converter;
        /// <summary>
        /// Passed to the conversion in ConvertLine; Initialize sets it to (0, 0, 0).
        /// </summary>
        public ImageGear.Core.IImGearRGBQuad FillColor;
        /// <summary>
        /// Optional lookup table, passed unchanged to the conversion in ConvertLine.
        /// </summary>
        public ImageGear.Core.ImGearLUT Lut;
        private ImageGear.Core.ImGearColorProfile colorProfile;

        /// <summary>
        /// Leaves the source empty. Initialize must run before GetTotalBits or GetLine, because
        /// they read TargetDepths and LineCache, which are only allocated there.
        /// </summary>
        public CropResizeSource()
        {
            TargetColorSpace = new ImageGear.Core.ImGearColorSpace(ImageGear.Core.ImGearColorSpaceIDs.RGB);
            Dib = null;
            Converter = null;
            Lut = null;
            colorProfile = null;
        }

        public bool HasImage()
        {
            return (Dib != null);
        }

        /// <summary>
        /// Only the bits inside ColorMask are compared with the indexed ID, so other bits of the
        /// color space value do not affect the result; with no image the result is false.
        /// </summary>
        public bool IsIndexed()
        {
            bool bB_retVal = false;
            if (!(HasImage()))
            {
                return false;
            }
            ImageGear.Core.ImGearColorSpaceIDs eV_colorspaceID =
            (Dib.ColorSpace.Value) & (ImageGear.Core.ImGearColorSpaceIDs.ColorMask);
            if (eV_colorspaceID == ImageGear.Core.ImGearColorSpaceIDs.I)
            {
                return true;
            }
            return bB_retVal;
        }

        /// <summary>
        /// Attaches the image and picks the converted format. Example: an 8-bit indexed image whose
        /// palette passes IsGrayPalette and has no alpha or extra channels gets TargetDepths {8}
        /// and a gray TargetColorSpace. The same image with an alpha channel keeps ConvertToGray
        /// true but gets {8, 8, 8} and the RGB space set by the constructor. dib must not be null,
        /// since its ColorSpace and Height are read here.
        /// </summary>
        public void Initialize(
            OBB dib,
            ImageGear.Core.ImGearLUT lut,
            ImageGear.Core.ImGearColorProfile profile)
        {
            Dib = dib;
            ConvertToGray = IsGrayscale(Dib);
            bool bB_0 = true;
            // Alpha or extra channels rule out the one-channel gray target.
            if (((Dib.ColorSpace.ContainsAlpha)||(Dib.ColorSpace.ContainsExtra)))
            {
                bB_0 = false;
            }
            // Only gray images with nothing but gray data get a single 8-bit target channel; every
            // other case gets three.
            TargetDepths = (ConvertToGray && bB_0) ? new int[1] : new int[3];
            if (ConvertToGray && bB_0)
            {
                TargetColorSpace = new ImageGear.Core.ImGearColorSpace(
                ImageGear.Core.ImGearColorSpaceIDs.Gy);
            }
            for (int i = 0; i < TargetDepths.Length; ++i)
            {
                TargetDepths[i] = 8;
            }
            // Each row slot starts empty and GetLine fills it on first use, so calling Initialize
            // again discards all cached rows.
            LineCache = new object[Dib.Height];
            for (int i = 0; i < LineCache.Length; ++i)
            {
                LineCache[i] = null;
            }
            FillColor = new ImageGear.Core.ImGearRGBQuad(0, 0, 0);
            Lut = lut;
            colorProfile = profile;
        }

        /// <summary>
        /// Accepts a palette whose Red values step by exactly +1 from entry to entry when EDB.E
        /// returns true, or by exactly -1 when EDB.E returns false and EDB.F returns true; Green
        /// and Blue are not compared here. Example: Red values 0, 1, 2, ..., 255 over 256 entries
        /// run the ascending loop to i == 256 and return true, while 0, 2, 4, ... break at i == 1.
        /// A null palette returns false.
        /// </summary>
        public static bool IsGrayPalette(ImageGear.Core.ImGearRGBQuad[] palette)
        {
            bool bB_retVal = false;
            if ((palette != null))
            {
                // EDB.F is consulted only when EDB.E returns false, so at most one direction is
                // checked.
                bool bB_isAscending = EDB.E(palette);
                bool bB_isDescending = (!(bB_isAscending))&&(EDB.F(palette));
                // i stays 0 when neither test passes, so such a palette returns true only if it
                // has no entries.
                int i = 0;
                if ((bB_isAscending))
                {
                    i = 1;
                    for (; i < palette.Length; ++i)
                    {
                        if ((palette[i].Red) != ((palette[i - 1].Red)+(1)))
                        {
                            break;
                        }
                    }
                }
                else
                {
                    if ((bB_isDescending))
                    {
                        i = 1;
                        for (; (i < palette.Length); ++i)
                        {
                            if ((palette[i].Red) != ((palette[i - 1].Red)-(1)))
                            {
                                break;
                            }
                        }
                    }
                }
                // The palette passes only if its loop ran to the end without a break.
                bB_retVal = (i == palette.Length);
            }
            return bB_retVal;
        }

        /// <summary>
        /// Gray color spaces always qualify. Indexed images qualify only above 1 bit and with a
        /// palette accepted by IsGrayPalette, so a 1-bit indexed image is not treated as gray here.
        /// Null and all other spaces return false.
        /// </summary>
        public static bool IsGrayscale(OBB dib)
        {
            bool bB_retVal = false;
            if ((dib != null))
            {
                ImageGear.Core.ImGearColorSpaceIDs eV_colorspaceID =
                (dib.ColorSpace.Value) & (ImageGear.Core.ImGearColorSpaceIDs.ColorMask);
                if ((eV_colorspaceID) == (ImageGear.Core.ImGearColorSpaceIDs.I))
                {
                    bB_retVal = ((dib.BitDepth > 1)&&(IsGrayPalette(dib.Palette)));
                }
                else if ((eV_colorspaceID) == (ImageGear.Core.ImGearColorSpaceIDs.Gy))
                {
                    bB_retVal = true;
                }
            }
            return bB_retVal;
        }

        /// <summary>
        /// For expanded or converted rows every channel reports TargetDepths[0], which Initialize
        /// sets to 8, and channel is ignored. Otherwise channel indexes Dib.ChannelDepths and must
        /// be in range.
        /// </summary>
        public int GetChannelDepth(int channel)
        {
            int iB_retVal = 0;
            if (HasImage())
            {
                if ((IsIndexed())||(ConvertToGray))
                {
                    iB_retVal = TargetDepths[0];
                }
                else
                {
                    iB_retVal = Dib.ChannelDepths[channel];
                }
            }
            return iB_retVal;
        }

        /// <summary>
        /// Reports the channel count of the rows GetLine returns: TargetDepths.Length (1 or 3) for
        /// expanded or converted rows, and the image's own count otherwise.
        /// </summary>
        public int GetChannelCount()
        {
            int iB_retVal = 0;
            if (HasImage())
            {
                if ((IsIndexed())||(ConvertToGray))
                {
                    iB_retVal = TargetDepths.Length;
                }
                else
                {
                    iB_retVal = Dib.ChannelCount;
                }
            }
            return iB_retVal;
        }

        /// <summary>
        /// Adds TargetDepths[0] once per entry, giving 8 for the one-channel target and 24 for the
        /// three-channel one. GetLine passes this value as bitsPerPixel to ConvertLine.
        /// </summary>
        public int GetTotalBits()
        {
            int iB_retVal = 0;
            for (int i = 0; i < TargetDepths.Length; ++i)
            {
                iB_retVal += TargetDepths[0];
            }
            return iB_retVal;
        }

        /// <summary>
        /// Indexed images report unsigned; all others, including gray-converted non-indexed ones,
        /// report Dib.Signed.
        /// </summary>
        public bool IsSigned()
        {
            bool bB_retVal = false;
            if (HasImage())
            {
                if (IsIndexed())
                {
                    bB_retVal = false;
                }
                else
                {
                    bB_retVal = Dib.Signed;
                }
            }
            return bB_retVal;
        }

        /// <summary>
        /// Rounds bits up to whole bytes with (bits + 7) / 8, giving 1 for 1 to 8 bits, 2 for 12 or
        /// 16 bits and 4 for 32 bits. ProcessLine uses the result to choose ResizeLine8,
        /// ResizeLine16 or ResizeLine32.
        /// </summary>
        public int GetBytesPerChannel()
        {
            int iB_retVal = 0;
            if (HasImage())
            {
                if ((IsIndexed())||(ConvertToGray))
                {
                    iB_retVal = ((TargetDepths[0]) + (7)) / (8);
                }
                else
                {
                    iB_retVal = ((Dib.BitsPerChannel) + (7)) / (8);
                }
            }
            return iB_retVal;
        }

        /// <summary>
        /// Returns the width of one row as GetLine returns it. For expanded or converted rows OBB.Y
        /// is given the width, TargetDepths.Length and TargetDepths[0]; otherwise Dib.X() is used.
        /// CropResizeScaler sizes its accumulator from this value.
        /// </summary>
        public int GetLineWidth()
        {
            int iB_retVal = 0;
            if (HasImage())
            {
                if ((IsIndexed())||(ConvertToGray))
                {
                    iB_retVal = OBB.Y(Dib.Width, TargetDepths.Length, TargetDepths[0]);
                }
                else
                {
                    iB_retVal = Dib.X();
                }
            }
            return iB_retVal;
        }

        public int GetWidth()
        {
            int iB_retVal = 0;
            if (HasImage())
            {
                iB_retVal = Dib.Width;
            }
            return iB_retVal;
        }

        /// <summary>
        /// Returns source row row in the form the scaler reads: indexed color rows expanded through
        /// the palette, gray-converted rows produced by ConvertLine, and other rows straight from
        /// Dib.GetRaster. Expanded and converted rows are built on the first request and served
        /// from LineCache afterwards. Without an image the result wraps null.
        /// </summary>
        public ImageGear.Core.ImGearArrayRef GetLine(int row)
        {
            ImageGear.Core.ImGearArrayRef aR_retVal = new ImageGear.Core.ImGearArrayRef(null);
            if (HasImage())
            {
                // Indexed images that are not converted to gray get one palette lookup per pixel.
                if ((IsIndexed())&&(!(ConvertToGray)))
                {
                    if (LineCache[row] != null)
                    {
                        aR_retVal = (ImageGear.Core.ImGearArrayRef)LineCache[row];
                    }
                    else
                    {
                        VAB v_src = VAB.P(Dib.GetRaster(row));
                        ImageGear.Core.ImGearRGBQuad[] q_lut = Dib.Palette;
                        // GetLineWidth takes its converted branch for indexed images, and
                        // Initialize gave them three 8-bit target channels, so the buffer has room
                        // for three bytes per pixel.
                        byte[] bB_buffer = new byte[GetLineWidth()];
                        LineCache[row] = new ImageGear.Core.ImGearArrayRef(bB_buffer);
                        int i_channels = Dib.ChannelCount;
                        // Each pixel's palette index is read at x * ChannelCount, and the palette
                        // entry is written as Red, Green and Blue at offsets 3x, 3x + 1 and 3x +
                        // 2. Example: index 5 at x = 2 writes palette[5] Red, Green and Blue to
                        // bytes 6, 7 and 8.
                        for (int x = 0; (x < Dib.Width); ++x)
                        {
                            int i_index = (v_src).E((x) * (i_channels));
                            bB_buffer[((3) * (x)) + (2)] = q_lut[i_index].Blue;
                            bB_buffer[((3) * (x)) + (1)] = q_lut[i_index].Green;
                            bB_buffer[((3) * (x)) + (0)] = q_lut[i_index].Red;
                        }
                        aR_retVal = (ImageGear.Core.ImGearArrayRef)LineCache[row];
                    }
                }
                else if (!(ConvertToGray))
                {
                    // Unconverted rows are returned directly and are not cached.
                    aR_retVal = Dib.GetRaster(row);
                }
                else
                {
                    // Gray conversion runs at most once per row while the cache holds it; later
                    // calls return the cached buffer.
                    if ((LineCache[row]) == null)
                    {
                        int i_lineWidth = GetLineWidth();
                        byte[] bB_buffer = new byte[i_lineWidth];
                        // No display channel selection is passed. GetTotalBits supplies 8 or 24 as
                        // bitsPerPixel, which decides how ConvertLine handles the bytes.
                        ConvertLine(row, bB_buffer, i_lineWidth, GetTotalBits(), null);
                        LineCache[row] = new ImageGear.Core.ImGearArrayRef(bB_buffer);
                    }
                    aR_retVal = (ImageGear.Core.ImGearArrayRef)LineCache[row];
                }
            }
            return aR_retVal;
        }

        /// <summary>
        /// Converts one source row into buffer through the shared Converter. All three rectangles
        /// are one row high and span the full image width, and only rC_edges carries row, so the
        /// source and destination rectangles are the same on every call. The first call builds the
        /// converter from Dib with no interpolation; later calls only pass the new rectangles to J,
        /// so that converter persists across rows.
        /// </summary>
        public void ConvertLine(
            int row,
            byte[] buffer,
            int lineWidth,
            int bitsPerPixel,
            ImageGear.Core.ImGearDisplayChannels channels)
        {
            ImageGear.Core.ImGearRectangle rC_srcRect =
            new ImageGear.Core.ImGearRectangle(
            0,
            0,
            GetWidth(),
            1);
            ImageGear.Core.ImGearRectangle rC_dstRect =
            new ImageGear.Core.ImGearRectangle(
            0,
            0,
            GetWidth(),
            1);
            ImageGear.Core.ImGearRectangle rC_edges =
            new ImageGear.Core.ImGearRectangle(
            0,
            row,
            GetWidth(),
            1);
            if (Converter == null)
            {
                ImageGear.Processing.ImGearInterpolationOptions interpolation =
                ImageGear.Processing.ImGearInterpolationOptions.GetDefault(ImageGear.Processing.ImGearInterpolations.NONE);
                Converter = IS.A();
                Converter.I(
                Dib,
                rC_edges,
                rC_dstRect,
                rC_srcRect,
                interpolation,
                LX.A
                , 0, 0);
            }
            else
            {
                Converter.J(
                rC_edges,
                rC_dstRect,
                rC_srcRect);
            }
            // Runs the conversion with Lut, FillColor, the requested channels and the color
            // profile given to Initialize; the result is then copied into buffer.
            BK bC_converted = IS.E(
            Converter,
            Lut,
            null,
            FillColor,
            channels,
            colorProfile);
            // When bC_converted.O exceeds 1 and at most 8 bits per pixel are wanted, the output
            // goes to a buffer three times as large and only the first byte of each three-byte
            // group is kept. Example: a buffer of length 4 takes temporary bytes 0, 3, 6 and 9.
            if ((bC_converted.O > 1) && (bitsPerPixel <= 8))
            {
                byte[] bB_tmpBuffer = new byte[(buffer.Length) * (3)];
                bC_converted.BB(bB_tmpBuffer, 0);
                for (int i = 0; i < buffer.Length; ++i)
                {
                    buffer[i] = bB_tmpBuffer[(i) * (3)];
                }
            }
            else
            {
                bC_converted.BB(buffer, 0);
            }
            // For 24 bits per pixel the first and third bytes of each three-byte group within
            // lineWidth are swapped, so a group A, B, C becomes C, B, A.
            if (bitsPerPixel == 24)
            {
                for (int i = 0; i < lineWidth; i += 3)
                {
                    byte b_temp = buffer[i];
                    buffer[i] = buffer[i + 2];
                    buffer[i + 2] = b_temp;
                }
            }
        }

        /// <summary>
        /// Returns the image's own depths only when rows come straight from Dib. Indexed or
        /// gray-converted images, and a source with no image, get TargetDepths.
        /// </summary>
        public int[] GetChannelDepths()
        {
            if (((HasImage())&&(!(IsIndexed()))))
            {
                if (!(ConvertToGray))
                {
                    return Dib.ChannelDepths;
                }
            }
            return TargetDepths;
        }

        /// <summary>
        /// Mirrors GetChannelDepths: the image's own color space for rows read directly, and
        /// TargetColorSpace otherwise.
        /// </summary>
        public ImageGear.Core.ImGearColorSpace GetColorSpace()
        {
            if (((HasImage())&&(!(IsIndexed()))))
            {
                if (!(ConvertToGray))
                {
                    return Dib.ColorSpace;
                }
            }
            return TargetColorSpace;
        }
    }

    /// <summary>
    /// Resamples a source rectangle to a destination of another size by area averaging in fixed
    /// point, where WeightScale (256) stands for one full pixel. The constructor precomputes column
    /// weights and spans for every clip column, and each ProcessLine call then writes one
    /// destination row into the caller's line. rowWeights, sampleRows, sampleCounts and
    /// weightCursor are shared state rewritten on every row call.
    /// </summary>
    internal class CropResizeScaler
    {
        private OBB source = null;
        private CropResizeSource reader = null;
        /// <summary>
        /// Fixed-point unit for weights: 256 means full coverage of one source pixel.
        /// </summary>
        private uint scale = 1;
        private int firstRow = 0;
        private int rowCount = 0;
        private int firstColumn = 0;
        private int columnCount = 0;
        private int srcWidth = 0;
        private int srcHeight = 0;
        private int dstWidth = 0;
        private int dstHeight = 0;
        private byte[] lineBuffer = null;
        /// <summary>
        /// Per-call weights of the source rows under one destination row, in scale units; index 0
        /// is the top row and iV_len - 1 the bottom row.
        /// </summary>
        private int[] rowWeights = null;
        /// <summary>
        /// Source rows per destination row; for example, 10 source rows into 4 gives 2.5.
        /// </summary>
        private double yRatio = 0;
        /// <summary>
        /// (int)(yRatio + 2) is an upper bound on the source rows one destination row can touch: a
        /// ratio of 2.5 gives 4.
        /// </summary>
        private int maxRows = 0;
        /// <summary>
        /// Holds maxColumns weights per destination column, with block i starting at index
        /// maxColumns * i. Entry 0 and the last spanned entry hold fractional coverage, and inner
        /// entries hold scale.
        /// </summary>
        private int[] columnWeights = null;
        private VAB weightCursor = null;
        private double xRatio = 0;
        /// <summary>
        /// xRatio * yRatio * scale is the total weight one fully covered destination pixel
        /// collects; for example 2.5 * 2.5 * 256 = 1600.
        /// </summary>
        private int divisor = 0;
        /// <summary>
        /// Extra bias added before the final division, nonzero only for channels under 3 bits deep.
        /// In ResizeLine16 and ResizeLine32 it also selects the order of multiply and divide for
        /// edge columns.
        /// </summary>
        private int rounding = 0;
        private int maxColumns = 0;
        /// <summary>
        /// Offsets from the first spanned source row that are actually read for the current
        /// destination row.
        /// </summary>
        private int[] sampleRows = null;
        /// <summary>
        /// How many source rows each entry of sampleRows stands for; that entry's row weight is
        /// multiplied by this count.
        /// </summary>
        private int[] sampleCounts = null;
        /// <summary>
        /// Per destination column, X is the first source column, including srcRect.Left and the
        /// xOffsets term, and Y is the number of source columns spanned.
        /// </summary>
        private ImageGear.Core.ImGearPoint[] columnSpans = null;
        private ImageGear.Core.ImGearRectangle srcRect = null;
        private ImageGear.Core.ImGearRectangle dstRect = null;
        private ImageGear.Core.ImGearRectangle clipRect = null;
        private int[] xOffsets = null;
        private int[] yOffsets = null;
        /// <summary>
        /// Percentage of interior source rows read per destination row, clamped to 1 to 100, with 0
        /// or below meaning DefaultQuality.
        /// </summary>
        private int quality = 0;

        public const int DefaultQuality = 50;
        public const int WeightScale = 256;
        public const int OneByte = 1;
        public const int FourBytes = 4;
        public const int TwoBytes = 2;
        public const int BitsPerByte = 8;

        /// <summary>
        /// Sets up the resampling geometry once: sourceRect and targetRect fix the ratios, and clip
        /// selects which destination rows and columns are produced. dib is cast to OBB and handed,
        /// with lut and profile, to a new CropResizeSource, so that cast must succeed.
        /// </summary>
        public CropResizeScaler(
            ImageGear.Core.ImGearDIB dib,
            ImageGear.Core.ImGearRectangle sourceRect,
            ImageGear.Core.ImGearRectangle targetRect,
            ImageGear.Core.ImGearRectangle clip,
            int requestedQuality,
            ImageGear.Core.ImGearLUT lut,
            ImageGear.Core.ImGearColorProfile profile)
        {
            scale = WeightScale;
            source = (OBB)(dib);
            reader = new CropResizeSource();
            reader.Initialize(source, lut, profile);
            srcRect = new ImageGear.Core.ImGearRectangle(
            (sourceRect));
            dstRect = new ImageGear.Core.ImGearRectangle(
            (targetRect));
            clipRect = new ImageGear.Core.ImGearRectangle(
            (clip));
            quality = requestedQuality;
            // Quality of 0 or below falls back to 50, and anything above 100 is capped at 100.
            if ((quality) <= (0))
            {
                quality = CropResizeScaler.DefaultQuality;
            }
            if ((quality) > (100))
            {
                quality = 100;
            }
            // Offsets from KS.BB for both axes. ResizeLine adds yOffsets[firstRow] to source rows,
            // and the loop below adds xOffsets[firstColumn] to source columns.
            xOffsets = KS.BB(targetRect.Width, sourceRect.Width);
            yOffsets = KS.BB(targetRect.Height, sourceRect.Height);
            srcWidth = srcRect.Width;
            srcHeight = srcRect.Height;
            dstWidth = dstRect.Width;
            dstHeight = dstRect.Height;
            // A ratio above 1 shrinks the image; below 1, each destination pixel covers a fraction
            // of one source pixel.
            yRatio = (srcHeight) / ((double)dstHeight);
            maxRows = (int)((((yRatio) + (1)) + (1)));
            xRatio = (srcWidth) / ((double)dstWidth);
            // InitializeScale runs before divisor is derived, because divisor depends on scale.
            InitializeScale();
            divisor = (int)((((xRatio) * (yRatio)) * (scale)));
            // Channels under 3 bits deep add half the divisor as a bias on top of the rounding
            // term added in ResizeLine; deeper channels add none. For indexed or gray-converted
            // images GetChannelDepth(0) is 8, so rounding is 0.
            rounding = ((reader.GetChannelDepth(0) < 3)) ? ((divisor) / (2)) : (0);
            // (int)(xRatio + 2) entries per column block cover a span that starts and ends partway
            // through source pixels; a ratio of 2.5 gives blocks of 4.
            maxColumns = (int)((((xRatio) + (1)) + (1)));
            int i = 0;
            int iV_lineWidth = GetLineBufferLength();
            lineBuffer = new byte[iV_lineWidth];
            // Allocated once at maxRows entries and rewritten by every ResizeLine call.
            rowWeights = new int[maxRows];
            firstRow = ((dstRect.Height) - ((clipRect.Top) + (clipRect.Height)));
            // Only clipRect decides the area produced: ResizeLine accepts rowCount rows, and
            // columnCount output pixels are written per row. firstRow and firstColumn index
            // yOffsets and xOffsets.
            rowCount = clipRect.Height;
            firstRow = clipRect.Top;
            firstColumn = clipRect.Left;
            columnCount = clipRect.Width;
            // One block of maxColumns weights per clip column.
            columnWeights = new int[(maxColumns) * (columnCount)];
            columnSpans = new ImageGear.Core.ImGearPoint[columnCount];
            for (i = 0; i < columnWeights.Length; ++i)
            {
                columnWeights[i] = 0;
            }
            for (i = 0; i < columnSpans.Length; ++i)
            {
                columnSpans[i].X = columnSpans[i].Y = 0;
            }
            weightCursor = VAB.P(columnWeights, 0);
            // Computes, for each output column i, the source span from i * xRatio to (i + 1) *
            // xRatio and its edge coverage. Example with xRatio 2.5 and maxColumns 4: column 0
            // spans source columns 0 to 2 with weights 256, 256, 128, 0, and column 1 spans 2 to 4
            // with weights 128, 256, 256, 0.
            for (i = 0; i < columnCount; ++i)
            {
                int iV_leftSrcPos = 0;
                int iV_rightSrcPos = 0;
                int iV_currentPosition = 0;
                double dV_ih = 0;
                // Sets D to maxColumns * i, the index where column i's block begins, before the
                // block is first filled with scale.
                weightCursor.D = ((maxColumns) * (i));
                for (iV_leftSrcPos = 0; (iV_leftSrcPos) < (maxColumns); ++iV_leftSrcPos)
                {
                    (weightCursor).L(iV_leftSrcPos, (int)scale);
                }
                // Left coverage is 1 minus the fractional part of i * xRatio, or a full pixel when
                // the start falls exactly on a source column; for example 1 * 2.5 = 2.5 gives 0.5,
                // stored as 128.
                dV_ih =
                ((i) * (xRatio)) - ((int)((i) * (xRatio)));
                dV_ih = ((dV_ih) == (0)) ? (1) : ((1) - (dV_ih));
                (weightCursor).L(((int)(0)), (int)((dV_ih) * (scale)));
                iV_leftSrcPos = (int)(((i) * (xRatio)));
                // The right end rounds (i + 1) * xRatio up unless its fractional part is at most
                // 0.00001, so floating-point noise on an exact boundary does not add another
                // source column; the result is then clamped to srcWidth.
                iV_rightSrcPos =
                ((((((i) + (1)) * (xRatio)) - ((int)(((i) + (1)) * (xRatio)))) > (0.00001))) ? (((int)(((i) + (1)) * (xRatio))) + (1)) : ((int)(((i) + (1)) * (xRatio)));
                if ((iV_rightSrcPos) > (srcWidth))
                {
                    iV_rightSrcPos = srcWidth;
                }
                iV_currentPosition = ((iV_rightSrcPos) - (iV_leftSrcPos));
                // Right coverage is the fractional part of (i + 1) * xRatio, or a full pixel on an
                // exact boundary, and goes to the last spanned entry. When the span is one column
                // wide this overwrites the left coverage.
                dV_ih =
                (((((i) + (1)) * (xRatio)) - ((int)(((i) + (1)) * (xRatio)))) > (0.00001)) ? (((i) + (1)) * (xRatio)) - ((int)(((i) + (1)) * (xRatio))) : (1);
                (weightCursor).L(
                ((iV_currentPosition) - (1))
                , (int)((dV_ih) * (scale))
                );
                // X adds srcRect.Left and xOffsets[firstColumn] so that ResizeLine can index the
                // accumulator directly; Y is the number of source columns in the span.
                columnSpans[i].X = (((srcRect.Left) + (iV_leftSrcPos)) + (xOffsets[firstColumn]));
                columnSpans[i].Y = iV_currentPosition;
                // The entry just past the span is zeroed when it still lies inside the block.
                if ((iV_currentPosition) < (maxColumns))
                {
                    (weightCursor).L(iV_currentPosition, 0);
                }
            }
        }

        /// <summary>
        /// The accumulator has as many entries as the reader's line width; ResizeLine uses the
        /// first channels * width of them, one per channel sample.
        /// </summary>
        public int GetAccumulatorLength()
        {
            int iB_accBitsPerCh = reader.GetLineWidth();
            return iB_accBitsPerCh;
        }

        /// <summary>
        /// Scales the reader's line width by 8 divided by bytes per channel, the same way for
        /// signed and unsigned data: a 300-byte line gives 2400 for 1 byte per channel, 1200 for 2
        /// and 600 for 4.
        /// </summary>
        public int GetLineBufferLength()
        {
            int iB_accBitsPerCh = reader.GetLineWidth();
            int iB_channelBits = 0;
            int iB_retunedBits = 0;
            if (!(reader.IsSigned()))
            {
                switch (reader.GetBytesPerChannel())
                {
                    case 1:
                        iB_channelBits = 1;
                        iB_retunedBits = 8;
                        break;
                    case 2:
                        iB_channelBits = 2;
                        iB_retunedBits = 8;
                        break;
                    case 4:
                        iB_channelBits = 4;
                        iB_retunedBits = 8;
                        break;
                }
            }
            else
            {
                switch (reader.GetBytesPerChannel())
                {
                    case 1:
                        iB_channelBits = 1;
                        iB_retunedBits = 8;
                        break;
                    case 2:
                        iB_channelBits = 2;
                        iB_retunedBits = 8;
                        break;
                    case 4:
                        iB_channelBits = 4;
                        iB_retunedBits = 8;
                        break;
                }
            }
            return (((iB_accBitsPerCh) * (iB_retunedBits)) / (iB_channelBits));
        }

        public CropResizeSource GetReader()
        {
            return reader;
        }

        /// <summary>
        /// Resets scale to WeightScale (256); the constructor relies on this before deriving
        /// divisor.
        /// </summary>
        public void InitializeScale()
        {
            double dB_maxRatio = System.Math.Max(xRatio, yRatio);
            scale = WeightScale;
            int i = 0;
            int j = 0;
            int k = 0;
            switch (reader.GetBytesPerChannel())
            {
                case 1:
                    {
                        i = reader.GetChannelDepths()[0];
                        j = ((8) * ((System.Runtime.InteropServices.Marshal.SizeOf(typeof(uint)))))-(i);
                        k =(int)((((1) << (j))/((dB_maxRatio) * (dB_maxRatio)))/(2));
                    }
                    break;
                case 2:
                    {
                        i = reader.GetChannelDepths()[0];
                        j = ((8)*((System.Runtime.InteropServices.Marshal.SizeOf(typeof(uint)))))-(i);
                        k =(int)((((1) << (j))/((dB_maxRatio) * (dB_maxRatio)))/(2));
                    }
                    break;
                case 3:
                    {
                        break;
                    }
                case 4:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Picks the color space a resize of dib produces without reading any rows. NBB images,
        /// gray without alpha, and indexed images of at most 8 bits whose palette passes
        /// IsGrayPalette give gray; everything else, including gray with alpha, gives RGB. It
        /// matches GetTargetDepths, which returns one channel exactly where this returns gray.
        /// </summary>
        public static ImageGear.Core.ImGearColorSpace GetTargetColorSpace(ImageGear.Core.ImGearDIB dib)
        {
            ImageGear.Core.ImGearColorSpaceIDs eV_retVal =
            ImageGear.Core.ImGearColorSpaceIDs.NONE;
            if ((dib is NBB))
            {
                eV_retVal = ImageGear.Core.ImGearColorSpaceIDs.Gy;
            }
            else
            {
                switch ((dib.ColorSpace.Value) & (ImageGear.Core.ImGearColorSpaceIDs.ColorMask))
                {
                    case ImageGear.Core.ImGearColorSpaceIDs.Gy:
                        {
                            // Gray with alpha is widened to RGB.
                            if ((dib.ColorSpace.ContainsAlpha))
                            {
                                eV_retVal = ImageGear.Core.ImGearColorSpaceIDs.RGB;
                            }
                            else
                            {
                                eV_retVal = ImageGear.Core.ImGearColorSpaceIDs.Gy;
                            }
                        }
                        break;
                    case ImageGear.Core.ImGearColorSpaceIDs.I:
                        {
                            // Only indexed images of at most 8 bits can map to gray.
                            if (((dib.ChannelDepths[0]) <= (8))
                            && ((CropResizeSource.IsGrayPalette(dib.Palette))))
                            {
                                eV_retVal = ImageGear.Core.ImGearColorSpaceIDs.Gy;
                            }
                            else
                            {
                                eV_retVal = ImageGear.Core.ImGearColorSpaceIDs.RGB;
                            }
                        }
                        break;
                    default:
                        {
                            eV_retVal = ImageGear.Core.ImGearColorSpaceIDs.RGB;
                        }
                        break;
                }
            }
            return new ImageGear.Core.ImGearColorSpace(eV_retVal);
        }

        /// <summary>
        /// Returns one depth per target channel, all equal: 16-bit gray without alpha gives {16},
        /// gray with alpha gives three copies of the larger of its depth and 8, and indexed or
        /// other images give {8} or {8, 8, 8}. Unlike Initialize, which uses 8 bits throughout,
        /// gray depths above 8 are kept here.
        /// </summary>
        public static int[] GetTargetDepths(ImageGear.Core.ImGearDIB dib)
        {
            int i = 0;
            int j = 0;
            if ((dib is NBB))
            {
                i = 8;
                j = 1;
            }
            else
            {
                switch ((dib.ColorSpace.Value) & (ImageGear.Core.ImGearColorSpaceIDs.ColorMask))
                {
                    case ImageGear.Core.ImGearColorSpaceIDs.Gy:
                        {
                            if ((dib.ColorSpace.ContainsAlpha))
                            {
                                j = 3;
                            }
                            else
                            {
                                j = 1;
                            }
                            // Gray depth is at least 8: a 4-bit gray image gives 8, and a 12-bit
                            // one gives 12.
                            i = ((dib.ChannelDepths[0]) > (8)) ? (dib.ChannelDepths[0]) : (8);
                        }
                        break;
                    case ImageGear.Core.ImGearColorSpaceIDs.I:
                        {
                            i = 8;
                            if (((dib.ChannelDepths[0]) <= (8))
                            && ((CropResizeSource.IsGrayPalette(dib.Palette))))
                            {
                                j = 1;
                            }
                            else
                            {
                                j = 3;
                            }
                        }
                        break;
                    default:
                        {
                            i = 8;
                            j = 3;
                        }
                        break;
                }
            }
            int[] iB_retVal = new int[j];
            for (int i_0 = 0; i_0 < iB_retVal.Length; ++i_0)
            {
                iB_retVal[i_0] = i;
            }
            return iB_retVal;
        }

        /// <summary>
        /// Produces destination row row into line by dispatching on sample size. line must have
        /// room for columnCount pixels of GetChannelCount channels each, because the resize methods
        /// advance through it that far.
        /// </summary>
        public void ProcessLine(
            ImageGear.Core.ImGearArrayRef line,
            int column,
            int row)
        {
            // Unsigned data, and anything converted to gray, go by bytes per channel to the 8-,
            // 16- or 32-bit resizer; sizes other than 1, 2 and 4 write nothing.
            if ((!(reader.IsSigned()))||(reader.ConvertToGray))
            {
                switch (reader.GetBytesPerChannel())
                {
                    case 3:
                        {
                        }
                        break;
                    case 1:
                        {
                            ResizeLine8(line, column, row);
                        }
                        break;
                    case 2:
                        {
                            ResizeLine16(line, column, row);
                        }
                        break;
                    case 4:
                        {
                            ResizeLine32(line, column, row);
                        }
                        break;
                    default:
                        {
                            return;
                        }
                }
            }
            else
            {
                switch (reader.GetChannelDepths()[0])
                {
                    case 1:
                        {
                        }
                        break;
                    case 2:
                        {
                        }
                        break;
                    case 3:
                        {
                        }
                        break;
                    case 4:
                        {
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Computes one 8-bit destination row in two passes. The vertical pass sums the chosen
        /// source rows into lB_acc, weighted by coverage. The horizontal pass folds each output
        /// column's span of accumulator entries and divides by divisor. Rows outside 0 to rowCount
        /// - 1 return without writing.
        /// </summary>
        public void ResizeLine8(
            ImageGear.Core.ImGearArrayRef line,
            int column,
            int row)
        {
            int i = 0;
            int iV_numChannels = reader.GetChannelCount();
            i = row;
            int iV_lineWidth = GetLineBufferLength();
            bool bB_isSigned = reader.IsSigned();
            // A new accumulator per call, one ulong per entry of the reader's line width.
            ulong[] lB_acc = new ulong[GetAccumulatorLength()];
            if (((i) >= (0)) && ((i) < (rowCount)))
            {
                int j = 0;
                int iV_startSrc = 0;
                int iV_endSrc = 0;
                int iV_len = 0;
                double dV_hh = 0;
                // Every spanned row starts at full weight; only the top and bottom rows are then
                // reduced.
                for (j = 0; j < maxRows; ++j)
                {
                    rowWeights[j] = (int)(scale);
                }
                // Top coverage mirrors the column case: 1 minus the fractional part of i * yRatio,
                // or full when exact. Example: with yRatio 2.5, i = 1 gives 2.5, so rowWeights[0]
                // = 128 and the span starts at source row 2.
                dV_hh =
                ((i) * (yRatio)) - ((int)((i) * (yRatio)));
                dV_hh = ((dV_hh) == (0)) ? (1) : ((1) - (dV_hh));
                rowWeights[0] = (int)((dV_hh) * (scale));
                iV_startSrc = (int)(((i) * (yRatio)));
                // The bottom end rounds (i + 1) * yRatio up whenever it has any fractional part,
                // with no tolerance here, and is clamped to srcHeight. For i = 1 it is exactly 5,
                // so the span covers rows 2, 3 and 4 and iV_len = 3.
                iV_endSrc =
                ((((((i) + (1)) * (yRatio)) - ((int)(((i) + (1)) * (yRatio)))) > (0))) ? (((int)(((i) + (1)) * (yRatio))) + (1)) : ((int)(((i) + (1)) * (yRatio)));
                if ((iV_endSrc) > (srcHeight))
                {
                    iV_endSrc = srcHeight;
                }
                iV_len = ((iV_endSrc) - (iV_startSrc));
                // Bottom coverage is the fractional part of (i + 1) * yRatio, or full on an exact
                // boundary. In the example rowWeights[2] stays 256, so the weights 128, 256, 256
                // sum to 640 = 2.5 * 256.
                dV_hh =
                (((((i) + (1)) * (yRatio)) - ((int)(((i) + (1)) * (yRatio)))) > (0)) ? (((i) + (1)) * (yRatio)) - ((int)(((i) + (1)) * (yRatio))) : (1);
                rowWeights[((iV_len) - (1))] = (int)((dV_hh) * (scale));
                UAB.O((lB_acc), ((ulong)(0)));
                // Only channels * width entries are summed and read, one per sample of the
                // reader's row.
                int iV_accItems = ((iV_numChannels) * ((reader.GetWidth())));
                int iV_start = 0;
                int iV_end = iV_len;
                // Partial top and bottom rows are read individually; iV_start and iV_end bound the
                // full-weight interior rows that quality may thin out. In the example the top row
                // is partial, so iV_start = 1 and there are 2 interior rows.
                if ((rowWeights[0]) != (scale))
                {
                    iV_start = 1;
                    --iV_end;
                }
                if ((rowWeights[((iV_len) - (1))]) != (scale))
                {
                    --iV_end;
                }
                int i_1 = 0;
                // Allocated per call to iV_len entries. Counts default to 1, so edge rows
                // contribute their own weight once.
                sampleRows = new int[iV_len];
                sampleCounts = new int[iV_len];
                for (int i_2 = 0; (i_2) < (sampleCounts.Length); ++i_2)
                {
                    sampleCounts[i_2] = 1;
                }
                int iV_noIntegral = 0;
                // A partial top row is listed first, at offset 0.
                if ((iV_start) > (0))
                {
                    sampleRows[i_1++] = 0;
                }
                // The partial bottom row is listed next, unless the interior rows or the top row
                // already reach offset iV_len - 1.
                if (((iV_start) + (System.Math.Max(0, iV_end))) < (iV_len))
                {
                    sampleRows[i_1++] = ((iV_len) - (1));
                }
                // Interior rows are sampled: about quality percent of them are read, and each
                // stands for iV_step rows. Example: 2 interior rows at quality 50 give iV_quality
                // = (int)(1.0 + 0.5) = 1 and iV_step = (int)(2.0 + 0.5) = 2, so one row at offset
                // 1 is read with count 2. At quality 100 the step is 1 and both rows are read.
                if ((iV_end) > (0))
                {
                    iV_noIntegral = i_1;
                    // Adding 0.5 before the int cast rounds to nearest; both the sample count and
                    // the step are kept at least 1.
                    int iV_quality = (int)((((iV_end) * (quality)) / ((double)(100)))+(0.5));
                    if (iV_quality == 0)
                    {
                        iV_quality = 1;
                    }
                    int iV_step = (int)(((iV_end) / ((double)iV_quality))+(0.5));
                    if (iV_step == 0)
                    {
                        iV_step = 1;
                    }
                    // Integer division can leave up to iV_step - 1 trailing rows uncounted; they
                    // are credited to the last sample below.
                    int iV_noItems = (iV_end) / (iV_step);
                    for (j = 0; j < iV_noItems; ++j)
                    {
                        sampleRows[i_1 + j] = (iV_start) + ((j) * (iV_step));
                        sampleCounts[i_1 + j] = (iV_step);
                    }
                    // Leftover rows go to the last sample. Example: 7 interior rows at quality 50
                    // give iV_quality 4, iV_step 2 and three samples, and the last count becomes
                    // 3, so the counts still total 7.
                    sampleCounts[i_1 + (((j) - (1)))] += (iV_end) - ((iV_noItems) * (iV_step));
                    iV_noIntegral += iV_noItems;
                }
                else
                {
                    // With no interior rows left, all iV_len entries of sampleRows are read, each
                    // an edge row with count 1.
                    iV_noIntegral = iV_len;
                }
                for (j = 0; j < iV_noIntegral; ++j)
                {
                    // The source row is srcRect.Top + yOffsets[firstRow] + the start of the span +
                    // the sample offset, clamped to the last image row, so spans reaching past the
                    // bottom reread that row.
                    int iV_hLine = ((srcRect.Top) + (yOffsets[firstRow])) + (iV_startSrc) + (sampleRows[j]);
                    if ((iV_hLine) >= (reader.Dib.Height))
                    {
                        iV_hLine = ((reader.Dib.Height) - (1));
                    }
                    VAB v_l0 = VAB.P(reader.GetLine(iV_hLine));
                    int k = 0;
                    // Each sample's multiplier is its row weight times the number of rows it
                    // stands for; for example 256 * 2 = 512 for a sample replacing two full rows.
                    ulong lBv_x =
                    ((ulong)((((long)(rowWeights[sampleRows[j]])) * (sampleCounts[j]))));
                    for (k = 0; k < iV_accItems; ++k)
                    {
                        ulong lBv_value = ((v_l0).O(
                        k,
                        ((byte)(0))
                        ))*(lBv_x);
                        (lB_acc)[k] = ((lB_acc)[k])+(lBv_value);
                    }
                }
                // In the horizontal pass each output column combines its span of accumulator
                // entries; the result is then written and the destination D advances by one
                // pixel's channels.
                VAB v_dstLine = VAB.P(line);
                // Per-channel sums for inner columns and for weighted edge columns, cleared for
                // each output column.
                ulong[] iB_localAcc = new ulong[iV_numChannels];
                ulong[] iB_localHorz = new ulong[iV_numChannels];
                ImageGear.Core.ImGearPoint[] pB_pos = columnSpans;
                int[] j_interFirst = columnWeights;
                // The 8-bit path keeps one cursor over columnWeights and sets its D to maxColumns
                // * i_1 for each column.
                weightCursor = VAB.P((j_interFirst), 0);
                for (i_1 = 0; i_1 < columnCount; ++i_1)
                {
                    int k = 0;
                    int iV_hsrcpos = 0;
                    int iV_itemsPos = 0;
                    k = 0;
                    for (; k < iB_localAcc.Length; ++k)
                    {
                        iB_localAcc[k] = 0;
                        iB_localHorz[k] = 0;
                    }
                    // At a ratio of exactly 1, each output column takes the single entry at its X,
                    // unweighted.
                    if ((xRatio) == (1))
                    {
                        iV_hsrcpos = 0;
                        iV_itemsPos = ((pB_pos[i_1].X) + (iV_hsrcpos)) * (iV_numChannels);
                        for (k = 0; k < iV_numChannels; ++k)
                        {
                            iB_localHorz[k] += lB_acc[iV_itemsPos + k];
                        }
                    }
                    else
                    {
                        (weightCursor).D = ((maxColumns) * (i_1));
                        // Inner columns of the span are added at full weight without multiplying
                        // by scale, which matches dividing the edge terms by scale below.
                        for (iV_hsrcpos = 1; (iV_hsrcpos) < ((pB_pos[i_1].Y) - (1)); ++iV_hsrcpos)
                        {
                            iV_itemsPos = ((pB_pos[i_1].X) + (iV_hsrcpos)) * (iV_numChannels);
                            for (k = 0; k < iV_numChannels; ++k)
                            {
                                iB_localAcc[k] += lB_acc[iV_itemsPos + k];
                            }
                        }
                        // The first column of the span adds its entry times its coverage weight
                        // divided by scale; for example, weight 128 contributes half of the entry.
                        iV_hsrcpos = 0;
                        iV_itemsPos = ((pB_pos[i_1].X) + (iV_hsrcpos)) * (iV_numChannels);
                        for (k = 0; k < iV_numChannels; ++k)
                        {
                            iB_localHorz[k] += (ulong)(((long)(lB_acc[iV_itemsPos + k])) * ((weightCursor).K(iV_hsrcpos))) / scale;
                        }
                        // The last column of the span uses the weight the constructor stored at
                        // index Y - 1 of this block.
                        iV_hsrcpos = ((pB_pos[i_1].Y) - (1));
                        iV_itemsPos = ((pB_pos[i_1].X) + (iV_hsrcpos)) * (iV_numChannels);
                        for (k = 0; k < iV_numChannels; ++k)
                        {
                            iB_localHorz[k] += (ulong)(((long)(lB_acc[iV_itemsPos + k])) * ((weightCursor).K(iV_hsrcpos))) / scale;
                        }
                    }
                    k = 0;
                    for (; k < iV_numChannels; ++k)
                    {
                        // Adding divisor / 2 before the integer division rounds to nearest.
                        // Example: a uniform value of 100 with both ratios at 2.5 collects 100 *
                        // 640 * 2.5 = 160000; adding 800 and dividing by 1600 gives 100.
                        ulong c_temp = (ulong)((divisor) >> (1));
                        ulong iB_result = ((ulong)(((long)((iB_localAcc[k]) + (iB_localHorz[k])))+(rounding)+((long)(c_temp))))/((ulong)((long)(divisor)));
                        (v_dstLine).F(k, (byte)(iB_result));
                        // Unsigned results above 255 are rewritten as 255.
                        if (!(bB_isSigned) && ((iB_result) > (255)))
                        {
                            (v_dstLine).F(k, ((byte)(255)));
                        }
                    }
                    (v_dstLine).D += iV_numChannels;
                }
            }
        }

        /// <summary>
        /// Runs the same two passes as ResizeLine8 on 16-bit samples and caps unsigned results at
        /// 65535. In the horizontal pass, edge columns are weighted either by multiplying before
        /// dividing by scale or, when rounding is 0, by dividing first.
        /// </summary>
        public void ResizeLine16(
            ImageGear.Core.ImGearArrayRef line,
            int column,
            int row)
        {
            int i = 0;
            int iV_numChannels = reader.GetChannelCount();
            i = row;
            int iV_lineWidth = GetLineBufferLength();
            bool bB_isSigned = reader.IsSigned();
            // One ulong per entry of the reader's line width; the row uses channels * width of
            // them.
            ulong[] lB_acc = new ulong[GetAccumulatorLength()];
            if (((i) >= (0)) && ((i) < (rowCount)))
            {
                int j = 0;
                int iV_startSrc = 0;
                int iV_endSrc = 0;
                int iV_len = 0;
                double dV_hh = 0;
                for (j = 0; j < maxRows; ++j)
                {
                    rowWeights[j] = (int)(scale);
                }
                dV_hh =
                ((i) * (yRatio)) - ((int)((i) * (yRatio)));
                dV_hh = ((dV_hh) == (0)) ? (1) : ((1) - (dV_hh));
                rowWeights[0] = (int)((dV_hh) * (scale));
                // The row span and its coverage are rebuilt exactly as in ResizeLine8, so a given
                // row index maps to the same source rows.
                iV_startSrc = (int)(((i) * (yRatio)));
                iV_endSrc =
                ((((((i) + (1)) * (yRatio)) - ((int)(((i) + (1)) * (yRatio)))) > (0))) ? (((int)(((i) + (1)) * (yRatio))) + (1)) : ((int)(((i) + (1)) * (yRatio)));
                if ((iV_endSrc) > (srcHeight))
                {
                    iV_endSrc = srcHeight;
                }
                iV_len = ((iV_endSrc) - (iV_startSrc));
                dV_hh =
                (((((i) + (1)) * (yRatio)) - ((int)(((i) + (1)) * (yRatio)))) > (0)) ? (((i) + (1)) * (yRatio)) - ((int)(((i) + (1)) * (yRatio))) : (1);
                rowWeights[((iV_len) - (1))] = (int)((dV_hh) * (scale));
                UAB.O((lB_acc), ((ulong)(0)));
                int iV_accItems = ((iV_numChannels) * ((reader.GetWidth())));
                int iV_start = 0;
                int iV_end = iV_len;
                // Edge rows with partial weight are kept out of the interior range that quality
                // thins.
                if ((rowWeights[0]) != (scale))
                {
                    iV_start = 1;
                    --iV_end;
                }
                if ((rowWeights[((iV_len) - (1))]) != (scale))
                {
                    --iV_end;
                }
                int i_1 = 0;
                sampleRows = new int[iV_len];
                sampleCounts = new int[iV_len];
                for (int i_2 = 0; (i_2) < (sampleCounts.Length); ++i_2)
                {
                    sampleCounts[i_2] = 1;
                }
                int iV_noIntegral = 0;
                if ((iV_start) > (0))
                {
                    sampleRows[i_1++] = 0;
                }
                if (((iV_start) + (System.Math.Max(0, iV_end))) < (iV_len))
                {
                    sampleRows[i_1++] = ((iV_len) - (1));
                }
                // Interior rows are thinned by quality exactly as in ResizeLine8.
                if ((iV_end) > (0))
                {
                    iV_noIntegral = i_1;
                    int iV_quality = (int)((((iV_end) * (quality)) / ((double)(100)))+(0.5));
                    if (iV_quality == 0)
                    {
                        iV_quality = 1;
                    }
                    int iV_step = (int)(((iV_end) / ((double)iV_quality))+(0.5));
                    if (iV_step == 0)
                    {
                        iV_step = 1;
                    }
                    int iV_noItems = (iV_end) / (iV_step);
                    for (j = 0; j < iV_noItems; ++j)
                    {
                        sampleRows[i_1 + j] = (iV_start) + ((j) * (iV_step));
                        sampleCounts[i_1 + j] = (iV_step);
                    }
                    sampleCounts[i_1 + (((j) - (1)))] += (iV_end) - ((iV_noItems) * (iV_step));
                    iV_noIntegral += iV_noItems;
                }
                else
                {
                    iV_noIntegral = iV_len;
                }
                for (j = 0; j < iV_noIntegral; ++j)
                {
                    // Clamped to the last image row, as in the 8-bit path.
                    int iV_hLine = ((srcRect.Top) + (yOffsets[firstRow])) + (iV_startSrc) + (sampleRows[j]);
                    if ((iV_hLine) >= (reader.Dib.Height))
                    {
                        iV_hLine = ((reader.Dib.Height) - (1));
                    }
                    VAB v_l0 = VAB.P(reader.GetLine(iV_hLine));
                    int k = 0;
                    ulong lBv_x =
                    ((ulong)((((long)(rowWeights[sampleRows[j]])) * (sampleCounts[j]))));
                    // Values are read as ushort and added to the accumulator times their weight.
                    for (k = 0; k < iV_accItems; ++k)
                    {
                        ulong lBv_value = ((v_l0).O(
                        k,
                        ((ushort)(0))
                        ))*(lBv_x);
                        (lB_acc)[k] = ((lB_acc)[k])+(lBv_value);
                    }
                }
                VAB v_dstLine = VAB.P(line);
                ulong[] iB_localAcc = new ulong[iV_numChannels];
                ulong[] iB_localHorz = new ulong[iV_numChannels];
                ImageGear.Core.ImGearPoint[] pB_pos = columnSpans;
                int[] j_interFirst = columnWeights;
                for (i_1 = 0; i_1 < columnCount; ++i_1)
                {
                    int k = 0;
                    int iV_hsrcpos = 0;
                    int iV_itemsPos = 0;
                    k = 0;
                    for (; k < iB_localAcc.Length; ++k)
                    {
                        iB_localAcc[k] = 0;
                        iB_localHorz[k] = 0;
                    }
                    // At a ratio of exactly 1, the entry at X is taken unweighted.
                    if ((xRatio) == (1))
                    {
                        iV_hsrcpos = 0;
                        iV_itemsPos = ((pB_pos[i_1].X) + (iV_hsrcpos)) * (iV_numChannels);
                        for (k = 0; k < iV_numChannels; ++k)
                        {
                            iB_localHorz[k] += lB_acc[iV_itemsPos + k];
                        }
                    }
                    else
                    {
                        // A new cursor is placed at the start of this column's weight block for
                        // each output column.
                        weightCursor = VAB.P((j_interFirst), ((maxColumns) * (i_1)));
                        for (iV_hsrcpos = 1; (iV_hsrcpos) < ((pB_pos[i_1].Y) - (1)); ++iV_hsrcpos)
                        {
                            iV_itemsPos = ((pB_pos[i_1].X) + (iV_hsrcpos)) * (iV_numChannels);
                            for (k = 0; k < iV_numChannels; ++k)
                            {
                                iB_localAcc[k] += lB_acc[iV_itemsPos + k];
                            }
                        }
                        iV_hsrcpos = 0;
                        iV_itemsPos = ((pB_pos[i_1].X) + (iV_hsrcpos)) * (iV_numChannels);
                        // With a rounding bias, the edge entry is multiplied by its weight before
                        // dividing by scale, keeping the remainder. Otherwise it is divided by
                        // scale first, which keeps the product smaller but drops the remainder.
                        // Example: entry 256100 with weight 128 gives 128050 when multiplied first
                        // and 1000 * 128 = 128000 when divided first.
                        if ((rounding) > (0))
                        {
                            for (k = 0; k < iV_numChannels; ++k)
                            {
                                iB_localHorz[k] += (ulong)(((long)(lB_acc[iV_itemsPos + k])) * ((weightCursor).K(iV_hsrcpos))) / scale;
                            }
                        }
                        else
                        {
                            for (k = 0; k < iV_numChannels; ++k)
                            {
                                iB_localHorz[k] += (((lB_acc[iV_itemsPos + k]) / ((scale))) * ((ulong)((weightCursor).K(iV_hsrcpos))));
                            }
                        }
                        // The last column of the span is weighted the same way, using the weight
                        // at index Y - 1.
                        iV_hsrcpos = ((pB_pos[i_1].Y) - (1));
                        iV_itemsPos = ((pB_pos[i_1].X) + (iV_hsrcpos)) * (iV_numChannels);
                        if ((rounding) > (0))
                        {
                            for (k = 0; k < iV_numChannels; ++k)
                            {
                                iB_localHorz[k] += (ulong)(((long)(lB_acc[iV_itemsPos + k])) * ((weightCursor).K(iV_hsrcpos))) / scale;
                            }
                        }
                        else
                        {
                            for (k = 0; k < iV_numChannels; ++k)
                            {
                                iB_localHorz[k] += (((lB_acc[iV_itemsPos + k]) / ((scale))) * ((ulong)((weightCursor).K(iV_hsrcpos))));
                            }
                        }
                    }
                    k = 0;
                    for (; k < iV_numChannels; ++k)
                    {
                        // Rounds to nearest by adding divisor / 2, as in ResizeLine8.
                        ulong c_temp = (ulong)((divisor) >> (1));
                        ulong iB_result = ((ulong)(((long)((iB_localAcc[k]) + (iB_localHorz[k])))+(rounding)+((long)(c_temp))))/((ulong)((long)(divisor)));
                        (v_dstLine).F(k, (ushort)(iB_result));
                        // Unsigned results above 65535 are rewritten as 65535.
                        if (!(bB_isSigned) && ((iB_result) > (65535)))
                        {
                            (v_dstLine).F(k, ((ushort)(65535)));
                        }
                    }
                    (v_dstLine).D += iV_numChannels;
                }
            }
        }

        /// <summary>
        /// The 32-bit counterpart of ResizeLine16: it reads samples as uint and takes edge weights
        /// through weightCursor.I instead of K. The multiply-or-divide-first choice and the
        /// round-to-nearest division are the same.
        /// </summary>
        public void ResizeLine32(
            ImageGear.Core.ImGearArrayRef line,
            int column,
            int row)
        {
            int i = 0;
            int iV_numChannels = reader.GetChannelCount();
            i = row;
            int iV_lineWidth = GetLineBufferLength();
            bool bB_isSigned = reader.IsSigned();
            ulong[] lB_acc = new ulong[GetAccumulatorLength()];
            // Negative rows and rows at or past rowCount leave line untouched.
            if ((i) >= (0))
            {
                if ((i) < (rowCount))
                {
                    int j = 0;
                    int iV_startSrc = 0;
                    int iV_endSrc = 0;
                    int iV_len = 0;
                    double dV_hh = 0;
                    for (j = 0; j < maxRows; ++j)
                    {
                        rowWeights[j] = (int)(scale);
                    }
                    dV_hh =
                    ((i) * (yRatio)) - ((int)((i) * (yRatio)));
                    dV_hh = ((dV_hh) == (0)) ? (1) : ((1) - (dV_hh));
                    rowWeights[0] = (int)((dV_hh) * (scale));
                    iV_startSrc = (int)(((i) * (yRatio)));
                    iV_endSrc =
                    ((((((i) + (1)) * (yRatio)) - ((int)(((i) + (1)) * (yRatio)))) > (0))) ? (((int)(((i) + (1)) * (yRatio))) + (1)) : ((int)(((i) + (1)) * (yRatio)));
                    if ((iV_endSrc) > (srcHeight))
                    {
                        iV_endSrc = srcHeight;
                    }
                    iV_len = ((iV_endSrc) - (iV_startSrc));
                    dV_hh =
                    (((((i) + (1)) * (yRatio)) - ((int)(((i) + (1)) * (yRatio)))) > (0)) ? (((i) + (1)) * (yRatio)) - ((int)(((i) + (1)) * (yRatio))) : (1);
                    // Bottom coverage is stored at iV_len - 1; for a one-row span it replaces the
                    // top coverage at index 0.
                    rowWeights[((iV_len) - (1))] = (int)((dV_hh) * (scale));
                    UAB.O((lB_acc), ((ulong)(0u)));
                    int iV_accItems = ((iV_numChannels) * ((reader.GetWidth())));
                    int iV_start = 0;
                    int iV_end = iV_len;
                    if ((rowWeights[0]) != (scale))
                    {
                        iV_start = 1;
                        --iV_end;
                    }
                    if ((rowWeights[((iV_len) - (1))]) != (scale))
                    {
                        --iV_end;
                    }
                    int i_1 = 0;
                    // Reallocated per call to the current span length.
                    sampleRows = new int[iV_len];
                    sampleCounts = new int[iV_len];
                    for (int i_2 = 0; (i_2) < (sampleCounts.Length); ++i_2)
                    {
                        sampleCounts[i_2] = 1;
                    }
                    int iV_noIntegral = 0;
                    if ((iV_start) > (0))
                    {
                        sampleRows[i_1++] = 0;
                    }
                    if (((iV_start) + (System.Math.Max(0, iV_end))) < (iV_len))
                    {
                        sampleRows[i_1++] = ((iV_len) - (1));
                    }
                    if ((iV_end) > (0))
                    {
                        iV_noIntegral = i_1;
                        // Quality sampling matches the other resizers: roughly quality percent of
                        // interior rows are read, each standing for iV_step rows.
                        int iV_quality = (int)((((iV_end) * (quality)) / ((double)(100)))+(0.5));
                        if (iV_quality == 0)
                        {
                            iV_quality = 1;
                        }
                        int iV_step = (int)(((iV_end) / ((double)iV_quality))+(0.5));
                        if (iV_step == 0)
                        {
                            iV_step = 1;
                        }
                        int iV_noItems = (iV_end) / (iV_step);
                        for (j = 0; j < iV_noItems; ++j)
                        {
                            sampleRows[i_1 + j] = (iV_start) + ((j) * (iV_step));
                            sampleCounts[i_1 + j] = (iV_step);
                        }
                        sampleCounts[i_1 + (((j) - (1)))] += (iV_end) - ((iV_noItems) * (iV_step));
                        iV_noIntegral += iV_noItems;
                    }
                    else
                    {
                        iV_noIntegral = iV_len;
                    }
                    for (j = 0; j < iV_noIntegral; ++j)
                    {
                        int iV_hLine = ((srcRect.Top) + (yOffsets[firstRow])) + (iV_startSrc) + (sampleRows[j]);
                        if ((iV_hLine) >= (reader.Dib.Height))
                        {
                            iV_hLine = ((reader.Dib.Height) - (1));
                        }
                        VAB v_l0 = VAB.P(reader.GetLine(iV_hLine));
                        int k = 0;
                        ulong lBv_x =
                        ((ulong)((((long)(rowWeights[sampleRows[j]])) * (sampleCounts[j]))));
                        // Each uint sample times its weight is added in ulong arithmetic.
                        for (k = 0; k < iV_accItems; ++k)
                        {
                            ulong lBv_value = ((v_l0).O(
                            k,
                            ((uint)(0))
                            ))*(lBv_x);
                            (lB_acc)[k] = ((lB_acc)[k])+(lBv_value);
                        }
                    }
                    VAB v_dstLine = VAB.P(line);
                    ulong[] iB_localAcc = new ulong[iV_numChannels];
                    ulong[] iB_localHorz = new ulong[iV_numChannels];
                    ImageGear.Core.ImGearPoint[] pB_pos = columnSpans;
                    int[] j_interFirst = columnWeights;
                    for (i_1 = 0; i_1 < columnCount; ++i_1)
                    {
                        int k = 0;
                        int iV_hsrcpos = 0;
                        int iV_itemsPos = 0;
                        k = 0;
                        for (; k < iB_localAcc.Length; ++k)
                        {
                            iB_localAcc[k] = 0;
                            iB_localHorz[k] = 0;
                        }
                        if ((xRatio) == (1))
                        {
                            iV_hsrcpos = 0;
                            iV_itemsPos = ((pB_pos[i_1].X) + (iV_hsrcpos)) * (iV_numChannels);
                            for (k = 0; k < iV_numChannels; ++k)
                            {
                                iB_localHorz[k] += lB_acc[iV_itemsPos + k];
                            }
                        }
                        else
                        {
                            // The cursor is positioned at this column's block of maxColumns
                            // weights.
                            weightCursor = VAB.P((j_interFirst), ((maxColumns) * (i_1)));
                            for (iV_hsrcpos = 1; (iV_hsrcpos) < ((pB_pos[i_1].Y) - (1)); ++iV_hsrcpos)
                            {
                                iV_itemsPos = ((pB_pos[i_1].X) + (iV_hsrcpos)) * (iV_numChannels);
                                for (k = 0; k < iV_numChannels; ++k)
                                {
                                    iB_localAcc[k] += lB_acc[iV_itemsPos + k];
                                }
                            }
                            iV_hsrcpos = 0;
                            iV_itemsPos = ((pB_pos[i_1].X) + (iV_hsrcpos)) * (iV_numChannels);
                            // rounding selects multiply-then-divide for edge columns, as in
                            // ResizeLine16.
                            if ((rounding) > (0))
                            {
                                for (k = 0; k < iV_numChannels; ++k)
                                {
                                    iB_localHorz[k] += ((lB_acc[iV_itemsPos + k]) * ((weightCursor).I(iV_hsrcpos))) / scale;
                                }
                            }
                            else
                            {
                                for (k = 0; k < iV_numChannels; ++k)
                                {
                                    iB_localHorz[k] += (((lB_acc[iV_itemsPos + k]) / ((scale))) * ((weightCursor).I(iV_hsrcpos)));
                                }
                            }
                            iV_hsrcpos = ((pB_pos[i_1].Y) - (1));
                            iV_itemsPos = ((pB_pos[i_1].X) + (iV_hsrcpos)) * (iV_numChannels);
                            if ((rounding) > (0))
                            {
                                for (k = 0; k < iV_numChannels; ++k)
                                {
                                    iB_localHorz[k] += ((lB_acc[iV_itemsPos + k]) * ((weightCursor).I(iV_hsrcpos))) / scale;
                                }
                            }
                            else
                            {
                                for (k = 0; k < iV_numChannels; ++k)
                                {
                                    iB_localHorz[k] += (((lB_acc[iV_itemsPos + k]) / ((scale))) * ((weightCursor).I(iV_hsrcpos)));
                                }
                            }
                        }
                        k = 0;
                        for (; k < iV_numChannels; ++k)
                        {
                            // Rounds to nearest by adding divisor / 2 before dividing.
                            ulong c_temp = (ulong)((divisor) >> (1));
                            ulong iB_result = ((ulong)(((long)((iB_localAcc[k]) + (iB_localHorz[k])))+(rounding)+((long)(c_temp))))/((ulong)((long)(divisor)));
                            (v_dstLine).F(k, (uint)(iB_result));
                            // Any unsigned result above 4294967295, the largest uint, is rewritten
                            // as that value.
                            if (!(bB_isSigned) && ((iB_result) > (4294967295)))
                            {
                                (v_dstLine).F(k, ((uint)(4294967295)));
                            }
                        }
                        (v_dstLine).D += iV_numChannels;
                    }
                }
            }
        }
    }
}
