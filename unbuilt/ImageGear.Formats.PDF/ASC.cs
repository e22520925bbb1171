/*
 * Turns one PDF image element into a stored image entry. ExecuteCopyFromPDEImage reads the image
 * attributes, builds Transform from the conversion info's matrix, and captures any soft mask or
 * position mask into Mask. It then takes one of three paths: copying the encoded stream when the
 * filter chain matches a target filter, rendering the image to a page and saving it as JBIG or LZW
 * TIFF, or skipping encoding when IsMaskByPosition finds an existing storage entry. Base64 output
 * collects in ImageDataBase64, and the storage's M member returns the object whose C becomes
 * ImageDataId. The filter checks set _isFilterDCT and _isFilterJFF as a side effect, and the
 * stream-copy methods read them, so a check must run before a copy.
 */
using ImageGear.Core;
using ImageGear.Formats.PDF;
using ImageGear.Processing;
using System;
using System.Text;
using System.IO;

namespace ImageGear.Formats.PDF
{
    #region ASC
    /// <summary>
    /// Represents ItemInfo Image
    /// </summary>/
    class ASC
    {
        #region private
        /// <summary>
        /// Source element for every step. Only the soft mask fetched from it is disposed in this
        /// class.
        /// </summary>
        Formats.PDF.ImGearPDEImage _image;
        KNC _conversionInfo;
        /// <summary>
        /// Taken from imageStorage.A.A in the constructor and used only by GetFillColor to turn a
        /// fill color spec into text.
        /// </summary>
        TNC _extendedExecutionConversionInfo;
        AQC _imageStorage;
        /// <summary>
        /// These two flags are reset and then set by each IsStrictCompression_GenericImpl call.
        /// They tell Convert_JBIG(String) and Convert_TIFF_TransparencyFAX whether the raw bytes go
        /// through YRC.D or ZRC.A, so they reflect the last check that ran.
        /// </summary>
        bool _isFilterDCT;
        bool _isFilterJFF;
        /// <summary>
        /// Pixel width and height from the attributes. Convert_TIFF reads it, and it is passed to
        /// storage on the encoded path.
        /// </summary>
        ImGearDoubleRectangle _rectangle;
        String _imageType;
        String _transform;
        String _imageDataId;

        /// <summary>
        /// Stays null unless a soft mask or position mask is found. If both exist, the position
        /// mask is built second and replaces the soft one.
        /// </summary>
        XRC _mask;
        String _imageDataBase64;
        ImGearDoublePoint[] _points = new ImGearDoublePoint[0];
        #endregion

        /// <summary>
        /// imageStorage must be non-null and its A.A chain is dereferenced here. Nothing else
        /// happens until ExecuteCopyFromPDEImage is called.
        /// </summary>
        public ASC(Formats.PDF.ImGearPDEImage image, KNC conversionInfo, AQC imageStorage)
        {
            _conversionInfo = conversionInfo;
            _extendedExecutionConversionInfo = imageStorage.A.A;
            _image = image;
            _imageStorage = imageStorage;
            Mask = null;
        }

        // [in] ImageGear.Core.ImGearRectangle -> Image.Rectangle
        public ImGearDoubleRectangle Rectangle
        {
            get { return _rectangle; }
            set { _rectangle = value; }
        }
        // in] Image.ImageType -> String
        public String ImageType
        {
            get { return _imageType; }
            internal set { _imageType = value; }
        }

        // [in] Image.Transform
        /// <summary>
        /// Represents Image.Transform property
        /// </summary>
        public String Transform
        {
            get { return _transform; }
            internal set { _transform = value; }
        }

        // [in] Image.ImageDataId
        /// <summary>
        /// Represents Image.ImageDataId property
        /// </summary>
        public String ImageDataId
        {
            get { return _imageDataId; }
            internal set { _imageDataId = value; }
        }


        /// <summary>
        /// Filled by exactly one of the three encoding branches. It stays null when the image is
        /// not encoded.
        /// </summary>
        private string ImageDataBase64
        {
            get { return _imageDataBase64; }
            set { _imageDataBase64 = value; }
        }

        // [in] Image.Mask
        /// <summary>
        /// Represents Image.Mask property
        /// </summary>
        public XRC Mask
        {
            get { return _mask; }
            internal set { _mask = value; }
        }


        // ***********************************************************
        //  ExecuteCopyFromPDEImage
        // ***********************************************************
        public void ExecuteCopyFromPDEImage()
        {
            ImGearPDEImageAttrs iart;

            // Get the image attributes
            iart = _image.GetAttributes();

            // get the rectangle
            Rectangle = new ImGearDoubleRectangle(iart.Width, iart.Height);

            // Get the Transform
            double[,] type = _conversionInfo.S();

            //======================================================
            // [/Matrix [1/Width 0 0 1/Height 0 Height/2] Concatenate
            //   [/Matrix [1 0 0 -1 0 -Height/2] Concatenate] Concatenate
            //======================================================
            type = KNC.N(type, 1.0 / iart.Width, 1.0 / iart.Height, true);
            // Height / 2 is integer division before the value becomes a double. For Height 101 the
            // offsets are 50 and -50, not 50.5.
            type = KNC.O(type, 0.0, iart.Height / 2, true);
            type = KNC.N(type, 1.0, -1.0, true);
            type = KNC.O(type, 0.0, -iart.Height / 2, true);
            // The combined matrix after all four N/O calls is turned into text by NQC.RB.
            Transform = NQC.RB(type);

            // is masked
            bool isMask = false;
            // The MASK flag selects fill-color rendering below and forces TIFF output.
            if ((iart.Flags & ImGearPDEImageAttrFlags.MASK) != 0)
            {
                isMask = true;
            }

            // The soft mask is fetched before the position mask, so a position mask wins when both
            // are present.
            FetchSoftMask(iart);

            FetchPositionMask(iart);

            // Get_Is_Mask_By_Color
            bool isMaskByColor = false;
            if ((iart.Flags & ImGearPDEImageAttrFlags.MASKED_BY_COLOR) != 0)
            {
                isMaskByColor = true;
            }

            // Get Is_Compressed
            bool isCompressed = true;
            // isCompressed turns false only when no MASK, MASKED_BY_COLOR or MASKED_BY_POSITION
            // flag is set, there is no soft mask, and the storage lookup in IsMaskByPosition
            // returns non-null. In that case the same M.C lookup supplies the id below.
            if (!isMask)
            {
                if (!isMaskByColor
                    && ((iart.Flags & ImGearPDEImageAttrFlags.MASKED_BY_POSITION) == 0)
                    )
                {
                    if (!_image.HasSoftMask)
                    {
                        if (IsMaskByPosition(_image))
                        {
                            isCompressed = false;
                        }
                    }
                }
            }

            if (isCompressed)
            {
                #region IsStrictCompression && no color mask && no masking

                // IsStrictCompression runs first and resets the filter flags. If it fails,
                // IsTransparencyFAX may run next and set them again.
                if (IsStrictCompression && !isMask && !isMaskByColor)
                {
                    // The encoded stream is copied without decoding. ImageType gets the same value
                    // that JBIG page saving uses.
                    Convert_JBIG(FTC.B(29401));
                }
                else
                {
                    // FAX case
                    if (ImageGear.Formats.ImGearFileFormats.Filters.Contains(ImGearFormats.FAX)
                        && IsTransparencyFAX && !isMask && !isMaskByColor)
                    {
                        Convert_TIFF_TransparencyFAX();
                    }
                    else
                    {
                        ImGearPage page = null;

                        ImGearPDEColorSpace ics = _image.GetColorSpace();

                        // A color space with this name renders through ToImGearPage, using the
                        // fill color for masks or a default quad otherwise. Other spaces go
                        // through ToBitmap.
                        if (ics.Name.String == FTC.B(3326))
                        {
                            ImGearRGBQuad color;

                            if (isMask)
                            {
                                color = GetFillColor();
                            }
                            else
                            {
                                color = new ImGearRGBQuad();
                            }
                            page = _image.ToImGearPage(color);
                        }
                        else
                        {
                            page = _image.ToBitmap();

                            if (isMask)
                            {
                                ImGearRGBQuad[] rgbs = page.DIB.Palette;
                                // Applies only to two-entry palettes of mask images that have no
                                // transparency yet.
                                if (rgbs.Length == 2)
                                {
                                    if (page.Transparency == null)
                                    {
                                        ImGearRGBQuad color = GetFillColor();

                                        ImGearRGBQuad color0 = rgbs[0];
                                        // trgb picks the palette entry that does not match the
                                        // fill color. For example, fill black with palette [black,
                                        // white] gives trgb 1, and fill red (255,0,0) gives trgb
                                        // 0.
                                        int trgb = 1;
                                        if (color0.Red != color.Red ||
                                            color0.Green != color.Green ||
                                            color0.Blue != color.Blue
                                            )
                                        {
                                            trgb = 0;
                                        }

                                        ImGearRGBQuad transparentColor = rgbs[trgb];
                                        ImGearRGBQuad color1 = rgbs[0];

                                        // For a black-then-white palette, the chosen transparent
                                        // entry is rewritten to 128,128,128 in the palette, and
                                        // that value becomes the transparency key.
                                        if (color1.Red == 0 && color1.Green == 0 && color1.Blue == 0 &&
                                            rgbs[1].Red == 255 && rgbs[1].Green == 255 && rgbs[1].Blue == 255
                                            )
                                        {
                                            transparentColor = new ImGearRGBQuad(128,
                                                128, 128, 255);
                                            page.DIB.Palette[trgb] = transparentColor;
                                        }

                                        page.Transparency = new
                                            ImGearTransparency(transparentColor.Red,
                                            transparentColor.Green, transparentColor.Blue);
                                    }
                                }
                            }
                        }

                        if (isMaskByColor)
                        {
                            // Color keying runs after the palette handling above.
                            page = MaskByColors(page);
                        }

                        using (MemoryStream ms = new MemoryStream())
                        {
                            // Unmasked pages go to JBIG when IsIndexed1 holds and to TIFF
                            // otherwise. Masked pages always go to TIFF. Each converter sets
                            // ImageType itself.
                            if (!isMask && !isMaskByColor)
                            {
                                if (IsIndexed1(page))
                                {
                                    Convert_JBIG(page, ms);
                                }
                                else
                                {
                                    Convert_TIFF(page, ms);
                                }
                            }
                            else
                            {
                                Convert_TIFF(page, ms);
                            }

                            ImageDataBase64 = Convert.ToBase64String(ms.ToArray());
                        }
                    }
                }

                #endregion
            }

            // Set To IG
            string ImageDataId = string.Empty;

            if (isCompressed)
            {
                // D receives the base64 data, the type and the rectangle size. The id comes from
                // the C member of its result.
                AQC.XPC xpc = _imageStorage.M.D(_image, ImageDataBase64, ImageType,
                    Rectangle.Width, Rectangle.Height);
                ImageDataId = xpc.C;
            }
            else
            {
                AQC.XPC xpc = _imageStorage.M.C(_image);
                ImageDataId = xpc.C;
            }

            this.ImageDataId = ImageDataId;
        }

        /// <summary>
        /// True when storage M.C returns a non-null result for the image. The same call is repeated
        /// later to get the id.
        /// </summary>
        private bool IsMaskByPosition(ImGearPDEImage image)
        {
            AQC.XPC xpc = _imageStorage.M.C(image);
            return (!(xpc == null));
        }

        private void Convert_TIFF(ImGearPage page, MemoryStream byteArror)
        {
            // ImageType is set before saving, so it is updated even if SavePage throws.
            ImageType = FTC.B(13953);

            ImGearSaveOptions so = new ImGearSaveOptions();

            ImGearDoubleRectangle size = Rectangle;
            // Color profile embedding is turned off for tiny images. For example, 8x7 gives 56,
            // which is below 64, so no profile; 8x8 gives 64, which keeps the default options.
            if (Math.Abs(size.Width * Rectangle.Height) < 64)
            {
                so.EmbedColorProfile = false;
            }

            // Saves as page 0 of an LZW TIFF, overwriting whatever the stream holds.
            ImGearFileFormats.SavePage(page, byteArror/*stream*/, 0/*index*/,
                ImGearSavingModes.OVERWRITE, ImGearSavingFormats.TIFF_LZW/*format*/, so);
        }

        /// <summary>
        /// Unlike Convert_TIFF, this passes no save options.
        /// </summary>
        private void Convert_JBIG(ImGearPage page, MemoryStream byteArror)
        {
            ImageType = FTC.B(29401);
            ImGearFileFormats.SavePage(page, byteArror/*stream*/, 0/*index*/,
                ImGearSavingModes.OVERWRITE, ImGearSavingFormats.JBIG/*format*/);
        }

        private void FetchPositionMask(ImGearPDEImageAttrs iart)
        {
            // The mask stream becomes a 1-bit page. MakeMask records the parent image's width and
            // height, not the mask stream's own.
            if ((iart.Flags & ImGearPDEImageAttrFlags.MASKED_BY_POSITION) != 0)
            {
                using (ImGearPDFBasStream bs = _image.JHB())
                {
                    ImGearPage page = Convert_Bool_stream_2_TIFF(bs);

                    MakeMask(page, iart.Width, iart.Height);
                }
            }
        }

        private void FetchSoftMask(ImGearPDEImageAttrs iart)
        {
            if (_image.HasSoftMask)
            {
                // The soft mask is disposed in finally, so it is released even when conversion or
                // MakeMask throws.
                ImGearPDEImage softMask = _image.GetSoftMask();
                try
                {
                    ImGearPage page = Convert_ImageGear_2_TIFF(softMask);

                    MakeMask(page, iart.Width, iart.Height);
                }
                finally
                {
                    if (softMask != null)
                        softMask.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds a page from the image's decoded data. With the MASK flag, the color space is
        /// dropped, so colors is 1 and no color table is used.
        /// </summary>
        internal ImGearPage Convert_ImageGear_2_TIFF(ImGearPDEImage image)
        {
            bool isMask = false;
            ImGearPDEColorSpace cs = image.GetColorSpace();
            ImGearPDEImageAttrs iart = image.GetAttributes();

            if ((iart.Flags & ImGearPDEImageAttrFlags.MASK) != 0)
            {
                if (cs != null)
                    cs.Dispose();

                cs = null;
                isMask = true;
            }

            int[] decodes = null;
            if ((iart.Flags & ImGearPDEImageAttrFlags.HAVE_DECODE) != 0)
            {
                // The decode array is used only when HAVE_DECODE is set. Otherwise NormalizeBuffer
                // and OHB get null.
                decodes = iart.Decode;
            }

            image.GetFilterArray();

            byte[] CTable = null;
            if (cs != null)
            {
                // A color table is read only for a color space with this name.
                if (cs.Name.String == FTC.B(3347))
                {
                    CTable = cs.GetCTable();
                }
            }

            byte[] buf = image.GetData();

            // Masks have one component. Otherwise the count comes from the color space, and chans
            // equals colors.
            int colors = (cs == null) ? 1 : cs.ColorComponents;

            int chans = colors;
            int bitDepth = iart.BitsPerComponent;

            // normalize buffer
            if (bitDepth == 1 && colors == 1)
            {
                buf = NormalizeBuffer(buf, iart, decodes);
                bitDepth = 8;
            }

            ImGearPage page = ImGearPDEImage.OHB(iart.Width, iart.Height, colors, chans, bitDepth, buf, CTable, decodes, isMask, new ImGearRGBQuad());

            if (cs != null)
                cs.Dispose();

            return page;
        }

        /// <summary>
        /// Expands 1-bit rows into one byte per pixel. Decode holds fixed-point values that are
        /// rounded and then scaled by 255. With no Decode, a set bit gives 255 and a clear bit
        /// gives 0; with Decode [1 0], the output is inverted.
        /// </summary>
        private byte[] NormalizeBuffer(byte[] data, ImGearPDEImageAttrs iart, int[] Decode)
        {
            // this works only if depth == 1
            if (iart.BitsPerComponent == 1)
            {
                int d1 = 1;
                int d0 = 0;
                if (Decode != null)
                {
                    d1 = ImGearPDF.FixedRoundToInt(Decode[1]);
                    d0 = ImGearPDF.FixedRoundToInt(Decode[0]);
                }

                d0 *= 255;
                d1 *= 255;

                int w = iart.Width;
                int h = iart.Height;

                // Rows are padded to whole bytes. For width 10, rowBytes is 2, the input needs 2*h
                // bytes, and the last 6 bits of each row are ignored.
                long rowBytes = ((long)w + 7) / 8;
                // Negative sizes, a pixel count above int.MaxValue, null data or too few bytes
                // throw before the output buffer is allocated.
                if (w < 0 || h < 0 || (long)w * h > int.MaxValue
                    || data == null || data.LongLength < rowBytes * h)
                {
                    throw new InvalidDataException("Image data does not match the image dimensions.");
                }

                byte[] n = new byte[w * h];
                int offset = 0;

                // Same value as rowBytes, as an int, used to step offset from row to row.
                int size = (w + 7) / 8 * 1;

                // For each scan line - we normalize each row
                for (int y = 0; y < h; y++)
                {
                    int index_0 = y * w;

                    // Across each pixel
                    for (int x = 0; x < w; x++)
                    {
                        // Bits are read most significant first. Pixel 0 tests 0x80, pixel 7 tests
                        // 0x01, and pixel 8 moves to the next byte.
                        int index = x / 8;
                        int shift = 7 - (x % 8);

                        n[index_0 + x] = (byte)(((data[offset + index] & (1 << shift)))
                            > 0 ? d1 : d0);
                    }

                    offset += size;
                }
                return n;
            }

            // Any other depth is returned unchanged. The only caller passes depth 1.
            return data;
        }

        private ImGearRGBQuad GetFillColor()
        {
            // Stays the default quad when there is no graphic state or no fill color spec.
            ImGearRGBQuad color = new ImGearRGBQuad();

            if (_image.HasGState)
            {
                using (ImGearPDEGraphicState gs = _image.GetGState())
                {
                    // The check and the conversion are both on FillColorSpec; the result is
                    // expected to be a "#RRGGBB"-style string, with hex pairs starting at index 1.
                    if (gs.FillColorSpec != null)
                    {
                        string value = _extendedExecutionConversionInfo.L(gs.FillColorSpec);
                        // Substring throws if the text is shorter than 7 characters, and Parse
                        // throws FormatException on non-hex pairs. For example, "#FF8000" gives
                        // 255, 128, 0.
                        color.Red = byte.Parse(value.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                        color.Green = byte.Parse(value.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                        color.Blue = byte.Parse(value.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);
                    }
                }
            }

            return color;
        }

        private void Convert_JBIG(String type)
        {
            // For XObjects, an integer dictionary entry under this key overrides DataLength. Other
            // images use EncodedLength.
            int dataLength = _image.DataLength;

            if (_image.IsXObject)
            {
                ImGearPDFAtom fl = new ImGearPDFAtom(FTC.B(2163));

                using (ImGearPDFBasDict dict = _image.GetDictionary())
                {
                    if (dict.Known(fl))
                    {
                        using (ImGearPDFBasObj len = dict.Get(new ImGearPDFAtom(FTC.B(2163))))
                        {
                            if (len.Type == ImGearPDFBasicType.INTEGER)
                            {
                                ImGearPDFBasInt num = (ImGearPDFBasInt)len;

                                dataLength = num.Value;
                            }
                        }
                    }
                }
            }
            else
            {
                dataLength = _image.EncodedLength;
            }

            byte[] data;
            using (ImGearPDFStream stream = _image.GetDataStream(ImGearPDEImageDataFlags.ENCODED))
            {
                // Reads the encoded bytes, meaning the stream before any filter is undone.
                data = stream.Read(dataLength, 1);
            }

            // Encoding.ASCII replaces any byte above 127 with '?' before YRC.D or ZRC.A sees the
            // text. The DCT flag is checked first.
            if (_isFilterDCT)
            {
                data = YRC.D(Encoding.ASCII.GetString(data));
            }
            else if (_isFilterJFF)
            {
                data = ZRC.A(Encoding.ASCII.GetString(data));
            }

            ImageType = type;
            ImageDataBase64 = Convert.ToBase64String(data);
        }

        /// <summary>
        /// Reads the encoded stream the same way as Convert_JBIG(String), loads it as a raster page
        /// and saves that page as JBIG. The nested Convert_JBIG call sets ImageType to the same
        /// value again.
        /// </summary>
        private void Convert_TIFF_TransparencyFAX()
        {
            int dataLength = _image.DataLength;

            if (_image.IsXObject)
            {
                ImGearPDFAtom fl = new ImGearPDFAtom(FTC.B(2163));

                using (ImGearPDFBasDict dict = _image.GetDictionary())
                {
                    if (dict.Known(fl))
                    {
                        using (ImGearPDFBasObj len = dict.Get(new ImGearPDFAtom(FTC.B(2163))))
                        {
                            // Variable length
                            if (len.Type == ImGearPDFBasicType.INTEGER)
                            {
                                ImGearPDFBasInt num = (ImGearPDFBasInt)len;

                                dataLength = num.Value;
                            }
                        }
                    }
                }
            }
            else
            {
                dataLength = _image.EncodedLength;
            }

            byte[] data;
            using (ImGearPDFStream stream = _image.GetDataStream(ImGearPDEImageDataFlags.ENCODED))
            {
                data = stream.Read(dataLength, 1);
            }

            if (_isFilterDCT)
            {
                data = YRC.D(Encoding.ASCII.GetString(data));
            }
            else if (_isFilterJFF)
            {
                data = ZRC.A(Encoding.ASCII.GetString(data));
            }

            ImageType = FTC.B(29401);

            ImGearRasterPage ip = null;

            using (MemoryStream ms = new MemoryStream(data))
            {
                // The cast throws InvalidCastException if LoadPage returns a page that is not a
                // raster page.
                ip = (ImGearRasterPage)ImGearFileFormats.LoadPage(ms, 0/*index*/);
            }

            using (MemoryStream ms = new MemoryStream())
            {
                Convert_JBIG(ip, ms);

                ImageDataBase64 = Convert.ToBase64String(ms.ToArray());
            }
        }

        private ImGearPage MaskByColors(ImGearPage page)
        {
            // The color mask holds min/max pairs per channel, as [min0, max0, min1, max1, ...].
            int[] colormask = _image.GetColorMask();

            ImGearPage response = page.Clone();
            ImGearColorSpace ics = new ImGearColorSpace(ImGearColorSpaceIDs.RGBA);
            // The RGBA conversion is applied to page; response is an untouched clone that is used
            // only for the range test.
            ImGearRasterProcessing.ConvertColorSpace((ImGearRasterPage)page, ics);

            for (int i = 0; i < response.DIB.Height; i++)
            {
                response.DIB.GetRaster(i);

                // Pages with a bit depth of 1 or 4 are left unchanged.
                switch (response.DIB.BitDepth)
                {
                    case 1:
                    case 4:
                        break;
                    default:
                        {
                            for (int x = 0; x < response.DIB.Width; x++)
                            {
                                ImGearPixel pixel = response.DIB.GetPixelCopy(x, i);

                                bool flag = true;
                                int j;
                                // Only as many channels as there are complete pairs are tested. A
                                // pixel is keyed when every tested channel lies inside its pair.
                                // For example, mask [0,10,0,10,0,10] keys RGB pixel (5,3,9) but
                                // not (5,11,9).
                                int count = Math.Min(response.DIB.ChannelCount, colormask.Length / 2);
                                for (j = 0; j < count; j++)
                                {
                                    if ((colormask[j * 2] > pixel[j])
                                        || (pixel[j] > colormask[j * 2 + 1]))
                                    {
                                        flag = false;
                                        break;
                                    }
                                }

                                if (flag)
                                {
                                    ImGearPixel pixelOriginal = page.DIB.GetPixelCopy(x, i);
                                    // Index 3 is alpha after the RGBA conversion; keyed pixels
                                    // become fully transparent.
                                    pixelOriginal[3] = 0;
                                    page.DIB.UpdatePixelFrom(x, i, pixelOriginal);
                                }
                            }
                        }
                        break;
                }
            }

            return page;
        }

        /// <summary>
        /// Builds a 1-bit, one-channel mask page from the raw stream bytes, with no decode array or
        /// color table. Width and height come from the stream dictionary. The casts throw if an
        /// entry is not an integer object, and a missing entry fails at .Value.
        /// </summary>
        private ImGearPage Convert_Bool_stream_2_TIFF(ImGearPDFBasStream stream)
        {
            ImGearPage P = null;

            using (ImGearPDFBasDict dict = stream.Dict)
            {
                using (ImGearPDFBasInt Width = (ImGearPDFBasInt)dict.Get(new ImGearPDFAtom(FTC.B(3227))))
                {
                    ImGearPDFBasInt height = (ImGearPDFBasInt)dict.Get(new ImGearPDFAtom(FTC.B(3238)));
                    try
                    {
                        int Depth = 1;
                        int Channels = Depth;
                        int Colors = 1;
                        int Width_ = Width.Value;
                        int Height = height.Value;
                        byte[] Bits = stream.Value;
                        int[] Decode = null;

                        P = ImGearPDEImage.OHB(Width.Value/*W,H*/, height.Value, Colors, Channels,
                            Depth/*Bits*/, Bits, null/*CTable*/, Decode/*Decode*/, true, new ImGearRGBQuad(0xFF)/*fillColor*/);
                    }
                    finally
                    {
                        if (height != null)
                            height.Dispose();
                    }
                }
            }

            return P;
        }

        /// <summary>
        /// True only for a page with more than one channel, no palette and a first channel depth of
        /// at least 8, whose filter chain contains one of four named filters anywhere.
        /// Single-channel or palette pages always give false.
        /// </summary>
        private bool IsIndexed1(ImGearPage page)
        {
            bool ret = false;

            ImGearPDEFilterArray array = _image.GetFilterArray();

            if ((page.DIB.ChannelCount == 1) || (page.DIB.Palette != null)
                || (page.DIB.ChannelDepths[0] < 8))
            {
                ret = false;
            }
            else
            {
                for (int i = 0; i < array.Count; i++)
                {
                    ImGearPDEFilterSpec afs = array.GetSpec(i);
                    ImGearPDFAtom fl = afs.Name;

                    afs.C();

                    string filter = fl.String;

                    if (filter == FTC.B(3541) ||
                        filter == FTC.B(3499) ||
                        filter == FTC.B(3409) ||
                        filter == FTC.B(3522))
                    {
                        ret = true;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Checks against one filter name. Each read of this property or IsTransparencyFAX resets
        /// and reassigns the DCT/JFF flags.
        /// </summary>
        private bool IsStrictCompression
        {
            get { return IsStrictCompression_GenericImpl(FTC.B(3409)); }
        }

        private bool IsTransparencyFAX
        {
            get { return IsStrictCompression_GenericImpl(FTC.B(3522)); }
        }

        /// <summary>
        /// Checks whether the image filter chain ends with the given compression filter.
        /// </summary>
        /// <param name="compressionMatch">name of the filter to match</param>
        /// <returns>true if the filter chain matches</returns>
        private bool IsStrictCompression_GenericImpl(string compressionMatch)
        {
            // Both flags are cleared first, so a four-component color space returns false with
            // both flags off.
            bool isCompressed = true;

            _isFilterJFF = false;
            _isFilterDCT = false;

            ImGearPDEFilterArray array = _image.GetFilterArray();
            ImGearPDEFilterSpec fillterSpec = null;

            using (ImGearPDEColorSpace cs_check = _image.GetColorSpace())
            {
                if (cs_check != null)
                {
                    if (cs_check.ColorComponents == 4)
                    {
                        return false; // can not convert cmyk
                    }
                }
            }

            // Zero filters or more than two always fail. One filter must equal compressionMatch.
            // With two, the first must be one of two accepted names, which sets the matching flag,
            // and the second must equal compressionMatch.
            if (array.Count > 2 || array.Count < 1)
            {
                isCompressed = false;
            }
            else if (array.Count == 1)
            {
                fillterSpec = array.GetSpec(0);

                ImGearPDFAtom flt = fillterSpec.Name;

                fillterSpec.C();

                if (flt.String != compressionMatch)
                {
                    isCompressed = false;
                }
            }
            else if (array.Count == 2)
            {
                fillterSpec = array.GetSpec(0);

                ImGearPDFAtom ins0 = fillterSpec.Name;

                fillterSpec.C();

                if (ins0.String == FTC.B(3618))
                {
                    // The flag stays set even when the second filter fails to match.
                    _isFilterJFF = true;
                }
                else if (ins0.String == FTC.B(3591))
                {
                    _isFilterDCT = true;
                }
                else
                {
                    isCompressed = false;
                }

                fillterSpec = array.GetSpec(1);
                ins0 = fillterSpec.Name;

                fillterSpec.C();

                if (ins0.String != compressionMatch)
                {
                    isCompressed = false;
                }
            }

            return isCompressed;
        }

        /// <summary>
        /// Saves the page as LZW TIFF into a new XRC. The caller's width and height are stored, and
        /// any earlier Mask is replaced.
        /// </summary>
        private void MakeMask(ImGearPage page, int width, int height)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                ImGearFileFormats.SavePage(page, ms, 0/*index*/,
                    ImGearSavingModes.OVERWRITE, ImGearSavingFormats.TIFF_LZW/*format*/);

                byte[] data = ms.ToArray();

                Mask = new XRC();
                Mask.ImageBase64 = Convert.ToBase64String(data);
                Mask.Width = width;
                Mask.Height = height;
            }
        }
    }
    #endregion ASC
}
