/*
 * Converts the colors of a PDF document to the color space of an output intent profile and records
 * the output intent in the document root. PreflightFixup is a base class with a no-op fix method
 * and a shared report id. ColorFixup overrides that method: for a negative page it calls itself
 * for each page. For one page, it re-encodes non-compliant images as zlib-wrapped deflate data and
 * converts path fill and stroke colors one color at a time through a color transform, then commits
 * the content. Each call then replaces the root's output intents and appends a Fixed item to the
 * report.
 */
using System;
using System.Text;
using System.Collections.Generic;
using ImageGear.Core;
using ImageGear.Formats.PDF;
using ImageGear.Processing;
using System.IO.Compression;
using System.IO;

namespace A
{
    #region abstract classes
    /// <summary>
    /// Subclasses override CPDFPreflight_FixDocument to repair one kind of preflight problem on a
    /// page or on the whole document.
    /// </summary>
    abstract class PreflightFixup
    {
        #region Protected Constructors
        protected PreflightFixup()
        {

        }
        #endregion

        /// <summary>
        /// The default does nothing, so a subclass that doesn't override it leaves both document
        /// and report unchanged.
        /// </summary>
        public virtual void CPDFPreflight_FixDocument(ImGearPDFPreflightReport report, ImGearPDFDocument document, ImGearPDFPreflightConvertOptions options, int page)
        {

        }
        #region instance variables
        /// <summary>
        /// Static and public, so every fixup shares one value; ColorFixup uses it to tag the report
        /// items it appends.
        /// </summary>
        public static string id = BVC.B(4612);
        #endregion
    }
    #endregion

    #region concrete fixup validators
    /// <summary>
    /// Ensures that the output intent, color spaces and colors are correct.
    /// </summary>
    sealed class ColorFixup : PreflightFixup
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the ColorFixup class.
        /// </summary>
        public ColorFixup()
        {

        }
        #endregion

        private string GetColorSpaceName(ImGearPDFPreflightConvertOptions options)
        {
            string colorName = BVC.B(783);

            if (options.OutputIntentColorProfile.ColorSpace == ImGearColorSpaceIDs.CMYK)
                colorName = BVC.B(29);
            else if (options.OutputIntentColorProfile.ColorSpace == ImGearColorSpaceIDs.I)
                colorName = BVC.B(762);
            return colorName;
        }

        private int GetColorComponentCount(ImGearPDFPreflightConvertOptions options)
        {
            int colorComp = 3;

            if (options.OutputIntentColorProfile.ColorSpace == ImGearColorSpaceIDs.CMYK)
                colorComp = 4;
            else if (options.OutputIntentColorProfile.ColorSpace == ImGearColorSpaceIDs.I)
                colorComp = 1;
            return colorComp;
        }

        /// <summary>
        /// Converts the colors of the document to the output intent color space and sets the output intent.
        /// </summary>
        /// <param name="report">Contains the report created from running an ImGearPDFPreflightValidator</param>
        /// <param name="document">Contains the ImGearPDFDocument created by loading a PDF file.</param>
        /// <param name="options">Contains the ImGearPDFPreflightConvertOptions specifying the conversion types.</param>
        /// <param name="page">Contains the page of the ImGearPDFDocument to fix.</param>
        /// <remarks> Converts non-compliant images and path colors, CMYK to RGB, RGB to CMYK</remarks>
        public override void CPDFPreflight_FixDocument(ImGearPDFPreflightReport report, ImGearPDFDocument document, ImGearPDFPreflightConvertOptions options, int page)
        {
            // With no profile there is no target space, so the method returns before touching
            // pages, the root or the report.
            if (options.OutputIntentColorProfile == null)
                return;

            if (page < 0) // Fixup all pages
            {
                // Each recursive call handles one page and, since the root and report steps follow
                // the page branch, also runs them; the outer call runs them once more after the
                // loop.
                for (int pageNbr = 0; pageNbr < document.Pages.Count; ++pageNbr)
                {
                    this.CPDFPreflight_FixDocument(report, document, options, pageNbr);
                }
            }
            else //One page at a time
            {
                // The content fetched here is committed and released at the end of this branch.
                ImGearPDFPage pdfPage = (ImGearPDFPage)document.Pages[page];
                ImGearPDEContent content = pdfPage.GetContent();
                for (int i = 0; i < content.ElementCount; i++)
                {
                    using (ImGearPDEElement element = content.GetElement(i))
                    {
                        if (element.Type == ImGearPDEType.IMAGE) //Convert Images
                        {
                            ImGearPDEImage image = (ImGearPDEImage)element;
                            using (ImGearPDEColorSpace colorSpaceElement = image.GetColorSpace())
                            {
                                // Only non-compliant images are decoded and rewritten; compliant
                                // images keep their original data and filters.
                                if (!IsColorSpaceCompliant(colorSpaceElement, options)) //If images are not compliant
                                {
                                    ImGearPage imgPage = image.ToImGearPage();
                                    matrix = image.GetMatrix();
                                    // Gray images under 8 bits are expanded to BGR first, since a
                                    // depth below 8 would make BitDepth / 8 zero below and no
                                    // bytes would be copied.
                                    if (imgPage.DIB.ColorSpace.Value == ImGearColorSpaceIDs.I)
                                    {
                                        if (imgPage.DIB.BitDepth < 8)
                                            ImGearRasterProcessing.ConvertColorSpace((ImGearRasterPage)imgPage, new ImGearColorSpace(ImGearColorSpaceIDs.BGR));
                                    }

                                    ImGearRasterProcessing.ConvertColorSpace((ImGearRasterPage)imgPage, new ImGearColorSpace(options.OutputIntentColorProfile.ColorSpace)); //Convert color space of image


                                    // BitDepth is the whole pixel here, e.g. 24 bits gives 3
                                    // bytes, so a 100 x 50 image needs 15000 bytes.
                                    int bytesPerColorChannel = imgPage.DIB.BitDepth / 8;
                                    byte[] byteArray = new byte[imgPage.DIB.Height * imgPage.DIB.Width * bytesPerColorChannel];
                                    int byteArrayIndex = 0;


                                    // Only the first Width * bytes of each row, starting at the
                                    // raster Offset, are copied, so rows are packed back to back
                                    // with no padding between them.
                                    for (int j = 0; j < imgPage.DIB.Height; j++) //Copy image onto byte array
                                    {
                                        ImGearArrayRef imgGearByteArray = imgPage.DIB.GetRaster(j);

                                        int currentWidth = 0;
                                        while (currentWidth < imgPage.DIB.Width * bytesPerColorChannel)
                                        {
                                            byteArray[byteArrayIndex++] = ((byte[])imgGearByteArray.Content)[imgGearByteArray.Offset + currentWidth];
                                            currentWidth++;
                                        }
                                    }


                                    ImGearPDEFilterArray filterArray = image.GetFilterArray();
                                    // The dictionary is updated to the target space name and the
                                    // raster's bits per channel so it describes the converted
                                    // samples.
                                    image.GetDictionary().PutName(new ImGearPDFAtom(BVC.B(1087)), false, new ImGearPDFAtom(GetColorSpaceName(options)));
                                    image.GetDictionary().PutInt(new ImGearPDFAtom(BVC.B(1108)), false, imgPage.DIB.BitsPerChannel);

                                    //Compress the image
                                    byte[] compressedArray = Compress(byteArray);
                                    // DeflateStream writes raw deflate data, so the two-byte
                                    // header 0x78 0x9C turns it into a zlib stream for the PDF
                                    // decoder. The Adler-32 checksum of the raw data is appended as the trailer.
                                    byte[] newArray = new byte[compressedArray.Length + 6]; //We need 2 more bytes for compression flags and 4 for the checksum
                                    newArray[0] = 0x78;
                                    newArray[1] = 0x9C;
                                    compressedArray.CopyTo(newArray, 2);
                                    uint adler = WoffFontConverter.Adler32(byteArray, 0, byteArray.Length);
                                    // The checksum is stored most significant byte first;
                                    // 0x11223344 becomes 11 22 33 44.
                                    newArray[newArray.Length - 4] = (byte)(adler >> 24);
                                    newArray[newArray.Length - 3] = (byte)(adler >> 16);
                                    newArray[newArray.Length - 2] = (byte)(adler >> 8);
                                    newArray[newArray.Length - 1] = (byte)adler;

                                    // ENCODED marks the bytes as already filtered; the next line
                                    // names the filter a reader must apply to decode them.
                                    image.SetData(ImGearPDEImageDataFlags.ENCODED, newArray);
                                    image.GetDictionary().PutName(new ImGearPDFAtom(BVC.B(4693)), false, new ImGearPDFAtom(BVC.B(939)));
                                }
                            }
                        }
                        // Checked separately from the image test, since an element is handled by
                        // its own type.
                        if (element.Type == ImGearPDEType.PATH) //Convert paths
                        {
                            ImGearPDFAtom outputSpace = new ImGearPDFAtom(GetColorSpaceName(options));

                            ImGearPDEPath path = (ImGearPDEPath)element;
                            ImGearPDEGraphicState gsm = path.GetGState();
                            if (gsm.FillColorSpec.Space.Name.String != BVC.B(762))
                            {
                                if (gsm.FillColorSpec.Space.Name.String != outputSpace.String)
                                {
                                    gsm.FillColorSpec = ConvertColorSpec(outputSpace, gsm.FillColorSpec.Value.Color, gsm.FillColorSpec.Space.Name.String);
                                }
                            }
                            if (gsm.StrokeColorSpec.Space.Name.String != BVC.B(762))
                            {
                                if (gsm.StrokeColorSpec.Space.Name.String != outputSpace.String)
                                {
                                    gsm.StrokeColorSpec = ConvertColorSpec(outputSpace, gsm.StrokeColorSpec.Value.Color, gsm.StrokeColorSpec.Space.Name.String);
                                }
                            }
                            // Writes the edited graphic state back to the path.
                            path.SetGState(gsm);
                        }
                    }
                }

                // Commits the edited elements to the page, then releases the content fetched when
                // the page was opened.
                pdfPage.SetContent();
                pdfPage.ReleaseContent();

            }

            using (ImGearPDFBasDict constDoc = document.GetRoot()) //Go to root document and set output intent
            {

                ImGearPDFAtom ent = new ImGearPDFAtom(BVC.B(4706)); //OutputIntents
                ImGearPDFBasArray intentsArray = CreateOutputIntents(document, options);

                // Any existing entry is removed first, so the root ends up with only the newly
                // built array.
                if (constDoc.Known(ent))
                {
                    constDoc.Remove(ent);
                }

                constDoc.Put(ent, intentsArray);
            }

            // The report is marked Fixed, and a child item with the same code and status, tagged
            // with the shared fixup id, is appended.
            report.Code = ImGearPDFPreflightReportCodes.SUCCESS;
            report.Status = ImGearPDFPreflightStatusCode.Fixed;
            {
                ImGearPDFPreflightReport readReport = new ImGearPDFPreflightReport(report.Code, report.Status, PreflightFixup.id, 0);
                report.Items.Add(readReport);
            }
        }

        /// <summary>
        /// Values are converted only between the two spaces that GetColorSpaceName names for CMYK
        /// and for its default; any other pair keeps the original components under the new space
        /// name, e.g. a gray value moved to CMYK.
        /// </summary>
        private ImGearPDEColorSpec ConvertColorSpec(ImGearPDFAtom toColorScheme, int[] values, string stringValue)
        {
            ImGearPDEColorSpec fillColor = new ImGearPDEColorSpec() { Space = new ImGearPDEColorSpace(toColorScheme) };

            ByteArrayConverter inte;
            inte = new ByteArrayConverter();
            inte.Bytes = values;

            if (stringValue == BVC.B(29))
            {
                if (toColorScheme.String == BVC.B(783))
                {
                    inte.Bytes = ConvertColorValues(values, ImGearColorSpaceIDs.CMYK, ImGearColorSpaceIDs.RGB);
                }
            }
            else if (stringValue == BVC.B(783))
            {
                if (toColorScheme.String == BVC.B(29))
                {
                    inte.Bytes = ConvertColorValues(values, ImGearColorSpaceIDs.RGB, ImGearColorSpaceIDs.CMYK);
                }
            }
            fillColor.Value = new ImGearPDEColorValue(inte);
            return fillColor;
        }

        /// <summary>
        /// Writes raw deflate data; the inner using closes the DeflateStream before ToArray, so the
        /// final compressed block is flushed into the output.
        /// </summary>
        private static byte[] Compress(byte[] byteArrayToCompress)
        {
            using (MemoryStream outStream = new MemoryStream())
            {
                using (DeflateStream compStream = new DeflateStream(outStream, CompressionMode.Compress))
                {
                    compStream.Write(byteArrayToCompress, 0, byteArrayToCompress.Length);
                }
                return outStream.ToArray();
            }
        }

        /// <summary>
        /// Inflates raw deflate data, with no zlib header, into a fixed buffer of 25,000,000 bytes
        /// and returns that whole buffer.
        /// </summary>
        public static byte[] Decompress(byte[] data)
        {
            byte[] decompressBuffer = new byte[25000000]; //25 MB in bytes
            using (MemoryStream inStream = new MemoryStream(data))
            {
                using (DeflateStream decompStream = new DeflateStream(inStream, CompressionMode.Decompress))
                {
                    int total = 0;
                    int read;
                    // Read may return fewer bytes than asked, so the loop keeps reading until the
                    // stream ends or the buffer is full.
                    while (total < 25000000 && (read = decompStream.Read(decompressBuffer, total, 25000000 - total)) > 0)
                        total += read;
                }
            }

            return decompressBuffer;
        }

        /// <summary>
        /// Builds a one-element array holding a single intent dictionary whose last entry is a
        /// stream carrying the profile's ICC data, with the component count set in the stream's
        /// dictionary.
        /// </summary>
        private ImGearPDFBasArray CreateOutputIntents(ImGearPDFDocument document, ImGearPDFPreflightConvertOptions options)
        {
            ImGearPDFStream stream = new ImGearPDFStream(options.OutputIntentColorProfile.ProfileData);
            ImGearPDFBasStream str = new ImGearPDFBasStream(document.PDFDoc, stream);
            ImGearPDFBasDict d = str.Dict;

            d.PutInt(new ImGearPDFAtom(BVC.B(2353)), false, GetColorComponentCount(options)); //"N"
            ImGearPDFBasArray OutputIntents = new ImGearPDFBasArray(document, false, 1);
            ImGearPDFBasDict b1 = new ImGearPDFBasDict(document, false, 3);
            b1.Put(new ImGearPDFAtom(BVC.B(3188)), new ImGearPDFBasName(document.PDFDoc, false, new ImGearPDFAtom(BVC.B(4733)))); //"Type" Put OutputIntent
            b1.Put(new ImGearPDFAtom(BVC.B(2303)), new ImGearPDFBasName(document.PDFDoc, false, new ImGearPDFAtom(BVC.B(4752)))); //"Subtype" put GTS_PDFA1
            b1.Put(new ImGearPDFAtom(BVC.B(4777)), new ImGearPDFBasString(document.PDFDoc, false, ""));//required
            b1.Put(new ImGearPDFAtom(BVC.B(4808)), new ImGearPDFBasString(document.PDFDoc, false, BVC.B(4859))); //ICC Profile
            b1.Put(new ImGearPDFAtom(BVC.B(4872)), new ImGearPDFBasString(document.PDFDoc, false, options.OutputIntentColorProfile.C));
            b1.Put(new ImGearPDFAtom(BVC.B(4881)), new ImGearPDFBasString(document.PDFDoc, false, BVC.B(4906))); //RegistryName URL
            b1.Put(new ImGearPDFAtom(BVC.B(4947)), str);
            OutputIntents.Put((uint)0, b1);
            // The local wrappers are disposed after being stored; only the array is returned, and
            // the caller puts it into the root.
            b1.Dispose();
            d.Dispose();
            str.Dispose();
            stream.Dispose();
            return OutputIntents;
        }

        /// <summary>
        /// A one-component space passes unless it is ICC-based; an ICC space is judged by its base
        /// name and any other by its own name, e.g. a three-component non-ICC space passes only
        /// when its name equals the target name.
        /// </summary>
        private bool IsColorSpaceCompliant(ImGearPDEColorSpace pdfColorSpace, ImGearPDFPreflightConvertOptions options)
        {
            if (pdfColorSpace.ColorComponents == 1)
            {
                if (pdfColorSpace.Name.String != BVC.B(14))
                    return true;
            }

            if (pdfColorSpace.Name.String == BVC.B(14)) //If we are dealing with an ICC
                return (pdfColorSpace.BaseName.String == GetColorSpaceName(options)); //Check the base
            else
                return (pdfColorSpace.Name.String == GetColorSpaceName(options));  //Check the name
        }

        /// <summary>
        /// Converts one color: each fixed component becomes a double times 255, cut to a byte (0.5
        /// gives 127.5, stored as 127), with missing components set to 0, then passes through an
        /// 8-bit-per-channel transform and is scaled back to fixed point by dividing by 255.
        /// </summary>
        private int[] ConvertColorValues(int[] values, ImGearColorSpaceIDs fromCS, ImGearColorSpaceIDs toCS)
        {
            ImGearColorSpace cs = new ImGearColorSpace(fromCS);

            int[] bitDepths = new int[cs.ColorChannelCount];

            byte[] rasterSrc = new byte[cs.ColorChannelCount];

            for (int i = 0; i < bitDepths.Length; i++)
            {
                bitDepths[i] = 8;

                double temp = ((ImGearPDF.FixedToDouble(i < values.Length ? values[i] : 0)) * 255);
                rasterSrc[i] = (byte)temp;
            }

            Array arr = rasterSrc;
            ImGearArrayRef src = new ImGearArrayRef(arr, 0);

            ImGearColorSpace destCs = new ImGearColorSpace(toCS);
            int[] bitDepthDest = new int[destCs.ColorChannelCount];
            byte[] rasterDest = new byte[destCs.ColorChannelCount];

            for (int i = 0; i < bitDepthDest.Length; i++)
            {
                bitDepthDest[i] = 8;
                rasterDest[i] = 0;
            }

            Array arr1 = rasterDest;
            ImGearArrayRef dest = new ImGearArrayRef(arr1, 0);
            ImGearColorXformEnum xform = new ImGearColorXformEnum { Reversed = false };
            // No profile is passed for the source space, and the transform converts exactly one
            // pixel.
            ImGearColorXform.CreateFromEnum(cs, null, bitDepths, destCs, bitDepthDest, xform, default(ImGearColorXformFlags))
                .Convert(src, dest, 1);

            // Seven slots are allocated; only the first destination-channel-count slots are
            // filled, and the rest stay 0.
            int[] newColorComponents = new int[7];
            rasterDest = (byte[])dest.Content;
            for (int k = 0; k < bitDepthDest.Length; k++)
            {
                double r = (double)rasterDest[k] / 255;
                newColorComponents[k] = ImGearPDF.DoubleToFixed(r);
            }

            return newColorComponents;
        }
        #region Private Data

        private ImGearPDFFixedMatrix matrix;

        #endregion
    }
    #endregion

}
