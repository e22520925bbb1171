/*
 * Turns one ImGearPDEImage into the values a caller reads back: a pixel-size Rectangle, a
 * Transform string, an ImageDataId and, optionally, a PNG Mask. N drives the whole conversion. It
 * derives Transform from the transformer's matrix and stores a soft or position mask through
 * StoreMask. It then either reuses the entry that context.N.C already returns for the image, or
 * produces base64 data and registers it with context.N.D. The data comes from one of three routes:
 * encoded bytes copied as they are, bytes loaded and re-saved as JPG, or a decoded page saved as
 * JPG or PNG. HasOnlyFilter clears and sets the two ASCII flags as a side effect, so
 * CopyEncodedData and CopyJbig2Data depend on it having run just before them.
 */
using System;
using System.IO;
using System.Globalization;
using System.Text;
using ImageGear.Core;
using ImageGear.Processing;
using ImageGear.Formats;
using ImageGear.Formats.PDF;
namespace A
{
    internal class AUC
    {
        /// <summary>
        /// The image being converted. N, the mask helpers, the copy routes and the filter checks
        /// all read from this field. T is the exception: it works only on the image passed to it.
        /// </summary>
        private ImGearPDEImage image;
        private WTC transformer;
        private MTC colorWriter;
        /// <summary>
        /// Shared context. Its A.B member supplies colorWriter, and its N member is called through
        /// C and D for the entry whose C value becomes ImageDataId.
        /// </summary>
        private YPC context;
        /// <summary>
        /// HasOnlyFilter sets isAscii85Encoded when the first of two filters is BVC.B(1031), and
        /// isAsciiHexEncoded when it is BVC.B(1058). The copy routes then pass the raw bytes
        /// through YTC.D or ZTC.A. At most one of the two is true, and both are cleared at the
        /// start of every HasOnlyFilter call.
        /// </summary>
        private bool isAscii85Encoded;
        private bool isAsciiHexEncoded;
        private ImGearDoubleRectangle rectangle;
        private string imageType;
        private string transform;
        private string imageDataId;
        private string imageDataBase64;
        private XTC mask;
        private ImGearDoublePoint[] points = new ImGearDoublePoint[0];
        public AUC(ImGearPDEImage image, WTC transformer, YPC context)
        {
            this.transformer = transformer;
            // colorWriter is taken from the context once, here; GetFillColor uses it to turn a
            // fill colour spec into text.
            this.colorWriter = context.A.B;
            this.image = image;
            this.context = context;
            // Mask stays null unless ApplySoftMask or ApplyPositionMask finds a mask during N.
            this.Mask = null;
        }
        
        public ImGearDoubleRectangle Rectangle
        {
            get
            {
                return this.rectangle;
            }
            set
            {
                this.rectangle = value;
            }
        }
        
        public string ImageType
        {
            get
            {
                return this.imageType;
            }
            internal set
            {
                this.imageType = value;
            }
        }
        
        public string Transform
        {
            get
            {
                return this.transform;
            }
            internal set
            {
                this.transform = value;
            }
        }
        
        public string ImageDataId
        {
            get
            {
                return this.imageDataId;
            }
            internal set
            {
                this.imageDataId = value;
            }
        }
        
        /// <summary>
        /// Filled by whichever route N takes and handed to context.N.D. It stays null when neither
        /// page conversion produces a page.
        /// </summary>
        private string ImageDataBase64
        {
            get
            {
                return this.imageDataBase64;
            }
            set
            {
                this.imageDataBase64 = value;
            }
        }
        
        public XTC Mask
        {
            get
            {
                return this.mask;
            }
            internal set
            {
                this.mask = value;
            }
        }
        /// <summary>
        /// Runs the whole conversion. Call it before reading Transform, ImageType, ImageDataId or
        /// Mask, since only this method fills them. ImageType is set by the route taken and stays
        /// null when stored data is reused.
        /// </summary>
        public void N()
        {
            ImGearPDEImageAttrs attributes = this.image.GetAttributes();
            // Rectangle carries only a pixel size. It is later passed to context.N.D, and its area
            // decides whether SaveLossless embeds a colour profile.
            this.Rectangle = new ImGearDoubleRectangle((double)attributes.Width, (double)attributes.Height);
            double[,] array = this.transformer.S();
            // Each WTC call takes the previous result, so the order matters: N with 1/width and
            // 1/height, O with half the height, N with 1 and -1, then O with minus half the
            // height. Half the height uses integer division before the cast, so a height of 101
            // gives 50 and -50.
            array = WTC.N(array, 1.0 / (double)attributes.Width, 1.0 / (double)attributes.Height, true);
            array = WTC.O(array, 0.0, (double)(attributes.Height / 2), true);
            array = WTC.N(array, 1.0, -1.0, true);
            array = WTC.O(array, 0.0, (double)(-attributes.Height / 2), true);
            this.Transform = KUC.RB(array);
            bool isMask = false;
            bool isColorMasked = false;
            // With the MASK flag set, the image takes its transparency from the fill colour, and
            // the reuse route, both pass-through routes and JPG saving are all ruled out.
            if ((attributes.Flags & ImGearPDEImageAttrFlags.MASK) != 0)
            {
                isMask = true;
            }
            // Both masks are handled if both exist. The position mask is stored second, so it is
            // the one left in Mask.
            this.ApplySoftMask(attributes);
            this.ApplyPositionMask(attributes);
            if ((attributes.Flags & ImGearPDEImageAttrFlags.MASKED_BY_COLOR) != 0)
            {
                isColorMasked = true;
            }
            bool needsImageData = true;
            // New data is skipped only for an image with no mask of any kind whose entry
            // context.N.C already returns; that entry then supplies the id.
            if (!isMask && !isColorMasked && (attributes.Flags & ImGearPDEImageAttrFlags.MASKED_BY_POSITION) == 0 && !this.image.HasSoftMask && this.HasStoredImageData(this.image))
            {
                needsImageData = false;
            }
            if (needsImageData)
            {
                // CanPassThroughEncodedData is evaluated even for mask images, so its flag side
                // effects always happen. When it matches, the encoded bytes are stored unchanged
                // with ImageType BVC.B(29419), the same type SaveCompressed sets.
                if (this.CanPassThroughEncodedData() && !isMask && !isColorMasked)
                {
                    this.CopyEncodedData(BVC.B(29419));
                }
                else if (ImGearFileFormats.Filters.Contains(ImGearFormats.JBIG2) && this.CanPassThroughJbig2Data() && !isMask && !isColorMasked)
                {
                    this.CopyJbig2Data();
                }
                else
                {
                    ImGearPage imGearPage = null;
                    // For the colour space named BVC.B(29), the page comes from ToImGearPage. A
                    // mask passes its fill colour; any other image passes a default quad.
                    if (this.image.GetColorSpace().Name.String == BVC.B(29))
                    {
                        ImGearRGBQuad transparency;
                        if (!isMask)
                        {
                            transparency = default(ImGearRGBQuad);
                        }
                        else
                        {
                            transparency = this.GetFillColor();
                        }
                        imGearPage = this.image.ToImGearPage(transparency);
                    }
                    else
                    {
                        imGearPage = this.image.ToBitmap();
                        // A mask decoded by ToBitmap into a two-entry palette that has no
                        // transparency yet gets one entry marked as transparent.
                        if (isMask && imGearPage != null)
                        {
                            ImGearRGBQuad[] palette = imGearPage.DIB.Palette;
                            if (palette.Length == 2 && imGearPage.Transparency == null)
                            {
                                ImGearRGBQuad fillColor = this.GetFillColor();
                                ImGearRGBQuad firstEntry = palette[0];
                                // If palette[0] equals the fill colour in red, green and blue,
                                // index 1 becomes transparent; otherwise index 0 does. Example: a
                                // black fill with a black-then-white palette picks index 1. That
                                // entry is then replaced by grey 128, and grey becomes the
                                // transparency colour.
                                int transparentIndex = 1;
                                if (firstEntry.Red != fillColor.Red || firstEntry.Green != fillColor.Green || firstEntry.Blue != fillColor.Blue)
                                {
                                    transparentIndex = 0;
                                }
                                ImGearRGBQuad transparentColor = palette[transparentIndex];
                                bool isBlackAndWhite = palette[0].Red == 0 && palette[0].Green == 0 && palette[0].Blue == 0 && palette[1].Red == 255 && palette[1].Green == 255 && palette[1].Blue == 255;
                                if (isBlackAndWhite)
                                {
                                    transparentColor = new ImGearRGBQuad(128, 128, 128, 255);
                                    imGearPage.DIB.Palette[transparentIndex] = transparentColor;
                                }
                                imGearPage.Transparency = new ImGearTransparency(transparentColor.Red, transparentColor.Green, transparentColor.Blue);
                            }
                        }
                    }
                    // When neither conversion returns a page, nothing is written, and ImageType
                    // and ImageDataBase64 keep their earlier values, which are null on a first
                    // call.
                    if (imGearPage != null)
                    {
                        if (isColorMasked)
                        {
                            // Colour masking runs only once a page exists, and it returns the page
                            // converted to RGBA.
                            imGearPage = this.ApplyColorMask(imGearPage);
                        }
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            // Only a page with neither mask flag whose source filters pass
                            // HasCompressedSource is saved as JPG. Every other page goes to PNG,
                            // which, unlike JPG, keeps the transparency set above.
                            bool saveCompressed = (!isMask && !isColorMasked) ? this.HasCompressedSource(imGearPage) : false;
                            if (saveCompressed)
                            {
                                this.SaveCompressed(imGearPage, memoryStream);
                            }
                            else
                            {
                                this.SaveLossless(imGearPage, memoryStream);
                            }
                            this.ImageDataBase64 = Convert.ToBase64String(memoryStream.ToArray());
                        }
                    }
                }
            }
            string dataId = string.Empty;
            if (needsImageData)
            {
                // New data is registered together with its type and pixel size, and the C member
                // of what D returns becomes the id.
                dataId = this.context.N.D(this.image, this.ImageDataBase64, this.ImageType, this.Rectangle.Width, this.Rectangle.Height).C;
            }
            else
            {
                // This branch is reached only after HasStoredImageData saw a non-null result from
                // the same C call for this image.
                dataId = this.context.N.C(this.image).C;
            }
            this.ImageDataId = dataId;
        }
        
        /// <summary>
        /// Returns true when context.N.C returns any value for the image; N uses this to decide
        /// whether new data is needed.
        /// </summary>
        private bool HasStoredImageData(ImGearPDEImage pdeImage)
        {
            return this.context.N.C(pdeImage) != null;
        }
        
        private void SaveLossless(ImGearPage page, MemoryStream stream)
        {
            this.ImageType = BVC.B(29426);
            ImGearSaveOptions imGearSaveOptions = new ImGearSaveOptions();
            // The colour profile is left out for images under 64 square pixels. For example, 7 by
            // 9 (63) omits it, while 8 by 8 (64) keeps the default.
            if (System.Math.Abs(this.Rectangle.Width * this.Rectangle.Height) < 64.0)
            {
                imGearSaveOptions.EmbedColorProfile = false;
            }
            ImGearFileFormats.SaveImageToStream(page, stream, 0, ImGearSavingModes.HIGH_QUALITY_SAVING, ImGearSavingFormats.PNG, imGearSaveOptions);
        }
        
        /// <summary>
        /// Saves as JPG with default options and records ImageType BVC.B(29419). CopyJbig2Data also
        /// saves through this method.
        /// </summary>
        private void SaveCompressed(ImGearPage page, MemoryStream stream)
        {
            this.ImageType = BVC.B(29419);
            ImGearFileFormats.SaveImageToStream(page, stream, 0, ImGearSavingModes.HIGH_QUALITY_SAVING, ImGearSavingFormats.JPG);
        }
        
        /// <summary>
        /// Acts only when the MASKED_BY_POSITION flag is set. The stream from image.OK() is read by
        /// CreateMaskPage and disposed afterwards. The mask is stored at the base image's width and
        /// height, not at its own size.
        /// </summary>
        private void ApplyPositionMask(ImGearPDEImageAttrs attributes)
        {
            if ((attributes.Flags & ImGearPDEImageAttrFlags.MASKED_BY_POSITION) != 0)
            {
                using (ImGearPDFBasStream maskStream = this.image.OK())
                {
                    ImGearPage maskPage = this.CreateMaskPage(maskStream);
                    this.StoreMask(maskPage, attributes.Width, attributes.Height);
                }
            }
        }
        
        /// <summary>
        /// Decodes the soft mask image with T while it is still undisposed, then stores the result
        /// at the base image's size.
        /// </summary>
        private void ApplySoftMask(ImGearPDEImageAttrs attributes)
        {
            if (this.image.HasSoftMask)
            {
                using (ImGearPDEImage softMask = this.image.GetSoftMask())
                {
                    ImGearPage maskPage = this.T(softMask);
                    this.StoreMask(maskPage, attributes.Width, attributes.Height);
                }
            }
        }

        /// <summary>
        /// Builds a page straight from a PDE image's raw data, handing the pixel work to
        /// ImGearPDEImage.TK; ApplySoftMask uses it for soft masks. An image with the MASK flag is
        /// treated as single-component, with no colour space and with isSoftMask true.
        /// </summary>
        internal ImGearPage T(ImGearPDEImage pdeImage)
        {
            bool isSoftMask = false;
            ImGearPDEColorSpace imGearPDEColorSpace = pdeImage.GetColorSpace();
            ImGearPDEImageAttrs attributes = pdeImage.GetAttributes();
            if ((attributes.Flags & ImGearPDEImageAttrFlags.MASK) != 0)
            {
                // The colour space is disposed and nulled here, so the disposal at the end skips
                // it and the component count below falls back to 1.
                if (imGearPDEColorSpace != null)
                {
                    imGearPDEColorSpace.Dispose();
                }
                imGearPDEColorSpace = null;
                isSoftMask = true;
            }
            int[] decode = null;
            // The decode array is passed on only when HAVE_DECODE is set; otherwise both the 1-bit
            // expansion and TK receive null.
            if ((attributes.Flags & ImGearPDEImageAttrFlags.HAVE_DECODE) != 0)
            {
                decode = attributes.Decode;
            }
            byte[] palette = null;
            if (imGearPDEColorSpace != null)
            {
                // A palette is fetched only for the colour space named BVC.B(14).
                if (imGearPDEColorSpace.Name.String == BVC.B(14))
                {
                    palette = imGearPDEColorSpace.GetCTable();
                }
            }
            byte[] data = pdeImage.GetData();
            int colorComponents = (imGearPDEColorSpace != null) ? imGearPDEColorSpace.ColorComponents : 1;
            int numChannels = colorComponents;
            int bitsPerComponent = attributes.BitsPerComponent;
            // Single-component 1-bit data is widened to 8 bits; other depths keep their own.
            if (bitsPerComponent == 1 && colorComponents == 1)
            {
                data = this.ExpandOneBitData(data, attributes, decode);
                bitsPerComponent = 8;
            }
            // numChannels always equals colorComponents here.
            ImGearPage result = ImGearPDEImage.TK(attributes.Width, attributes.Height, colorComponents, numChannels, bitsPerComponent, data, palette, decode, isSoftMask, default(ImGearRGBQuad));
            if (imGearPDEColorSpace != null)
            {
                imGearPDEColorSpace.Dispose();
            }
            return result;
        }
        
        /// <summary>
        /// Unpacks 1-bit rows into one byte per pixel, row after row, with no padding. Source rows
        /// are padded to whole bytes, most significant bit first. Set bits take decode[1] and clear
        /// bits take decode[0], each rounded with FixedRoundToInt and multiplied by 255. Without a
        /// decode array, set bits give 255 and clear bits give 0.
        /// </summary>
        private byte[] ExpandOneBitData(byte[] data, ImGearPDEImageAttrs attributes, int[] decode)
        {
            if (attributes.BitsPerComponent == 1)
            {
                int oneValue = 1;
                int zeroValue = 0;
                if (decode != null)
                {
                    oneValue = ImGearPDF.FixedRoundToInt(decode[1]);
                    zeroValue = ImGearPDF.FixedRoundToInt(decode[0]);
                }
                zeroValue *= 255;
                oneValue *= 255;
                int width = attributes.Width;
                int height = attributes.Height;
                // Sizes are checked in long so large values cannot wrap. For example, width 10 and
                // height 3 need a stride of 2 and at least 6 source bytes. Any image with more
                // than int.MaxValue pixels is refused.
                if (width < 0 || height < 0 || data == null
                    || ((long)width + 7L) / 8L * (long)height > (long)data.Length
                    || (long)width * (long)height > (long)int.MaxValue)
                {
                    throw new InvalidDataException();
                }
                byte[] array = new byte[width * height];
                int sourceOffset = 0;
                int sourceStride = (width + 7) / 8;
                for (int i = 0; i < height; i++)
                {
                    int targetOffset = i * width;
                    for (int j = 0; j < width; j++)
                    {
                        int byteIndex = j / 8;
                        // Pixel 0 reads bit 7 of byte 0, and pixel 9 reads bit 6 of byte 1.
                        int bitIndex = 7 - j % 8;
                        array[targetOffset + j] = (byte)(((int)data[sourceOffset + byteIndex] & 1 << bitIndex) > 0 ? oneValue : zeroValue);
                    }
                    sourceOffset += sourceStride;
                }
                return array;
            }
            // Data of any other depth passes through unchanged.
            return data;
        }
        
        private ImGearRGBQuad GetFillColor()
        {
            ImGearRGBQuad result;
            result = default(ImGearRGBQuad);
            if (this.image.HasGState)
            {
                using (ImGearPDEGraphicState gState = this.image.GetGState())
                {
                    if (gState.FillColorSpec != null)
                    {
                        // The colour writer's text is parsed as "#RRGGBB". With no graphics state,
                        // or no fill colour spec, black is returned.
                        string text = this.colorWriter.L(gState.FillColorSpec);
                        // Each pair of hex digits becomes one channel; for example, "#1A2B3C"
                        // gives red 26, green 43 and blue 60.
                        result.Red = byte.Parse(text.Substring(1, 2), NumberStyles.HexNumber);
                        result.Green = byte.Parse(text.Substring(3, 2), NumberStyles.HexNumber);
                        result.Blue = byte.Parse(text.Substring(5, 2), NumberStyles.HexNumber);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Copies the still-encoded stream bytes without decoding the main filter, removing only
        /// the ASCII wrapper chosen by the flags. For XObject images, the byte count comes from the
        /// dictionary's BVC.B(1) integer, falling back to DataLength when the key is missing or not
        /// an integer. Other images use EncodedLength.
        /// </summary>
        private void CopyEncodedData(string imageType)
        {
            int streamLength = this.image.DataLength;
            if (this.image.IsXObject)
            {
                ImGearPDFAtom lengthKey = new ImGearPDFAtom(BVC.B(1));
                using (ImGearPDFBasDict dictionary = this.image.GetDictionary())
                {
                    if (dictionary.Known(lengthKey))
                    {
                        using (ImGearPDFBasObj lengthObject = dictionary.Get(new ImGearPDFAtom(BVC.B(1))))
                        {
                            if (lengthObject.Type == ImGearPDFBasicType.INTEGER)
                            {
                                streamLength = ((ImGearPDFBasInt)lengthObject).Value;
                            }
                        }
                    }
                }
            }
            else
            {
                streamLength = this.image.EncodedLength;
            }
            byte[] bytes;
            using (ImGearPDFStream dataStream = this.image.GetDataStream(ImGearPDEImageDataFlags.ENCODED))
            {
                bytes = dataStream.Read(streamLength, 1);
            }
            // The flags come from the latest HasOnlyFilter call. At most one of them is set, so
            // only one decoder runs.
            if (this.isAscii85Encoded)
            {
                bytes = YTC.D(Encoding.ASCII.GetString(bytes));
            }
            else
            {
                if (this.isAsciiHexEncoded)
                {
                    bytes = ZTC.A(Encoding.ASCII.GetString(bytes));
                }
            }
            this.ImageType = imageType;
            this.ImageDataBase64 = Convert.ToBase64String(bytes);
        }
        
        /// <summary>
        /// Reads the encoded bytes exactly as CopyEncodedData does. It then loads them through
        /// ImGearFileFormats and re-saves the page as JPG, so the stored data is JPG rather than
        /// the source bytes.
        /// </summary>
        private void CopyJbig2Data()
        {
            int streamLength = this.image.DataLength;
            if (this.image.IsXObject)
            {
                ImGearPDFAtom lengthKey = new ImGearPDFAtom(BVC.B(1));
                using (ImGearPDFBasDict dictionary = this.image.GetDictionary())
                {
                    if (dictionary.Known(lengthKey))
                    {
                        using (ImGearPDFBasObj lengthObject = dictionary.Get(new ImGearPDFAtom(BVC.B(1))))
                        {
                            if (lengthObject.Type == ImGearPDFBasicType.INTEGER)
                            {
                                streamLength = ((ImGearPDFBasInt)lengthObject).Value;
                            }
                        }
                    }
                }
            }
            else
            {
                streamLength = this.image.EncodedLength;
            }
            byte[] bytes;
            using (ImGearPDFStream dataStream = this.image.GetDataStream(ImGearPDEImageDataFlags.ENCODED))
            {
                bytes = dataStream.Read(streamLength, 1);
            }
            if (this.isAscii85Encoded)
            {
                bytes = YTC.D(Encoding.ASCII.GetString(bytes));
            }
            else
            {
                if (this.isAsciiHexEncoded)
                {
                    bytes = ZTC.A(Encoding.ASCII.GetString(bytes));
                }
            }
            this.ImageType = BVC.B(29419);
            ImGearRasterPage jbig2Page = null;
            using (MemoryStream memoryStream = new MemoryStream(bytes))
            {
                // The loaded page must be a raster page, because SaveCompressed receives it
                // through this cast.
                jbig2Page = (ImGearRasterPage)ImGearFileFormats.LoadImageFromStream(memoryStream, 0);
            }
            using (MemoryStream memoryStream2 = new MemoryStream())
            {
                this.SaveCompressed(jbig2Page, memoryStream2);
                this.ImageDataBase64 = Convert.ToBase64String(memoryStream2.ToArray());
            }
        }
        
        /// <summary>
        /// Makes a pixel transparent when its original values fall inside the image's colour mask.
        /// The page is converted to RGBA in place, so a clone keeps the original values for the
        /// comparison while alpha (index 3) is cleared on the converted page.
        /// </summary>
        private ImGearPage ApplyColorMask(ImGearPage page)
        {
            int[] colorMask = this.image.GetColorMask();
            ImGearPage original = page.Clone();
            ImGearColorSpace toColorSpace = new ImGearColorSpace(ImGearColorSpaceIDs.RGBA);
            ImGearRasterProcessing.ConvertColorSpace((ImGearRasterPage)page, toColorSpace);
            for (int y = 0; y < original.DIB.Height; y++)
            {
                ImGearArrayRef raster = original.DIB.GetRaster(y);
                int bitDepth = original.DIB.BitDepth;
                // Rows of 1-bit and 4-bit sources are skipped, so none of their pixels becomes
                // transparent.
                switch (bitDepth)
                {
                    case 1:
                    case 4:
                        continue;
                }
                int x = 0;
                while (x < original.DIB.Width)
                {
                    ImGearPixel pixel = original.DIB.GetPixelCopy(x, y);
                    bool inRange = true;
                    // colorMask holds a min and max per channel, and a pixel is masked only if
                    // every compared channel lies inside its pair. For example, with mask
                    // [0,10,200,255,0,0], pixel (5,220,0) is masked but (5,220,1) is not. If
                    // colorMask has no pairs, nothing is compared and every pixel is masked.
                    int channelCount = System.Math.Min((int)original.DIB.ChannelCount, colorMask.Length / 2);
                    for (int k = 0; k < channelCount; k++)
                    {
                        bool channelInRange = pixel[k] >= colorMask[k * 2] && pixel[k] <= colorMask[k * 2 + 1];
                        if (!channelInRange)
                        {
                            inRange = false;
                            break;
                        }
                    }
                    if (inRange)
                    {
                        ImGearPixel targetPixel = page.DIB.GetPixelCopy(x, y);
                        targetPixel[3] = 0;
                        page.DIB.UpdatePixelFrom(x, y, targetPixel);
                    }
                    x++;
                }
            }
            return page;
        }
        
        /// <summary>
        /// Width and height come from the mask dictionary's BVC.B(684) and BVC.B(695) entries,
        /// which must be integers for the casts to succeed. The stream value is passed to TK as
        /// 1-component, 1-bit data with isSoftMask true.
        /// </summary>
        private ImGearPage CreateMaskPage(ImGearPDFBasStream maskStream)
        {
            ImGearPage result = null;
            using (ImGearPDFBasDict dict = maskStream.Dict)
            {
                using (ImGearPDFBasInt widthValue = (ImGearPDFBasInt)dict.Get(new ImGearPDFAtom(BVC.B(684))))
                {
                    using (ImGearPDFBasInt heightValue = (ImGearPDFBasInt)dict.Get(new ImGearPDFAtom(BVC.B(695))))
                    {
                        result = ImGearPDEImage.TK(widthValue.Value, heightValue.Value, 1, 1, 1, maskStream.Value, null, null, true, new ImGearRGBQuad(255));
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Decides whether a page may be saved as JPG. Single-channel, paletted and under-8-bit
        /// pages never qualify; any other page qualifies if it has a filter named BVC.B(981),
        /// BVC.B(939), BVC.B(849) or BVC.B(962).
        /// </summary>
        private bool HasCompressedSource(ImGearPage page)
        {
            bool result = false;
            ImGearPDEFilterArray filterArray = this.image.GetFilterArray();
            if (page.DIB.ChannelCount == 1 || page.DIB.Palette != null || page.DIB.ChannelDepths[0] < 8)
            {
                result = false;
            }
            else
            {
                for (int i = 0; i < filterArray.Count; i++)
                {
                    ImGearPDEFilterSpec spec = filterArray.GetSpec(i);
                    ImGearPDFAtom name = spec.Name;
                    spec.C();
                    string text = name.String;
                    if (text == BVC.B(981) || text == BVC.B(939) || text == BVC.B(849) || text == BVC.B(962))
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Passes when BVC.B(849) is the only filter, optionally preceded by an ASCII wrapper; see
        /// HasOnlyFilter.
        /// </summary>
        private bool CanPassThroughEncodedData()
        {
            return this.HasOnlyFilter(BVC.B(849));
        }
        
        private bool CanPassThroughJbig2Data()
        {
            return this.HasOnlyFilter(BVC.B(962));
        }
        
        /// <summary>
        /// Returns true for a single filter equal to filterName. It also returns true for two
        /// filters where the first is BVC.B(1058) or BVC.B(1031) and the second is filterName. Zero
        /// filters or more than two fail. Four-component colour spaces fail at once, after the
        /// flags have been cleared. For example, [BVC.B(1031), filterName] returns true with
        /// isAscii85Encoded set.
        /// </summary>
        private bool HasOnlyFilter(string filterName)
        {
            bool result = true;
            this.isAsciiHexEncoded = false;
            this.isAscii85Encoded = false;
            ImGearPDEFilterArray filterArray = this.image.GetFilterArray();
            using (ImGearPDEColorSpace colorSpace = this.image.GetColorSpace())
            {
                if (colorSpace != null && colorSpace.ColorComponents == 4)
                {
                    return false;
                }
            }
            if (filterArray.Count <= 2 && filterArray.Count >= 1)
            {
                if (filterArray.Count == 1)
                {
                    ImGearPDEFilterSpec spec = filterArray.GetSpec(0);
                    ImGearPDFAtom name = spec.Name;
                    spec.C();
                    if (name.String != filterName)
                    {
                        result = false;
                    }
                }
                else
                {
                    if (filterArray.Count == 2)
                    {
                        ImGearPDEFilterSpec firstSpec = filterArray.GetSpec(0);
                        ImGearPDFAtom name2 = firstSpec.Name;
                        firstSpec.C();
                        if (name2.String == BVC.B(1058))
                        {
                            this.isAsciiHexEncoded = true;
                        }
                        else
                        {
                            if (name2.String == BVC.B(1031))
                            {
                                this.isAscii85Encoded = true;
                            }
                            else
                            {
                                result = false;
                            }
                        }
                        ImGearPDEFilterSpec secondSpec = filterArray.GetSpec(1);
                        ImGearPDFAtom name3 = secondSpec.Name;
                        secondSpec.C();
                        if (name3.String != filterName)
                        {
                            result = false;
                        }
                    }
                }
            }
            else
            {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// Saves the mask page as PNG and replaces Mask with a new XTC. The XTC holds the PNG's
        /// base64 and the width and height passed in, which callers supply as the base image's
        /// size.
        /// </summary>
        private void StoreMask(ImGearPage maskPage, int width, int height)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                ImGearFileFormats.SaveImageToStream(maskPage, memoryStream, 0, ImGearSavingModes.HIGH_QUALITY_SAVING, ImGearSavingFormats.PNG);
                byte[] inArray = memoryStream.ToArray();
                this.Mask = new XTC();
                this.Mask.ImageBase64 = Convert.ToBase64String(inArray);
                this.Mask.Width = width;
                this.Mask.Height = height;
            }
        }
    }
}
