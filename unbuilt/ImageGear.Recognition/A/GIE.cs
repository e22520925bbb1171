/*
 * Turns one OCR result page into PDF content. Recognized letters are grouped into words, and each
 * word is drawn as a text run stretched to the word's width. The scanned bitmap can also be placed
 * on the page, and when PDF/A output is requested the content is tagged with a structure tree. CC
 * is the only public entry, and every other method is a helper it reaches, either directly,
 * through CreatePdfImage (raster copy, format conversion, colour space, filters, pixel packing) or
 * through the structure-tree helpers. Fonts are created once per call, shared by all words, and
 * embedded only after the page content has been written and released. On a rotated page the
 * drawing goes into a separate content object, which is added back at the end as a transformed
 * form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ImageGear.Core;
using ImageGear.Recognition;
using ImageGear.Formats;
using ImageGear.Formats.PDF;

namespace A {
    /// <summary>
    /// Holds only static methods and constants, so calls share no state. Everything CC allocates is
    /// held in locals and released in its finally block.
    /// </summary>
    internal class GIE {
        /// <summary>
        /// Dictionary keys used when reading and building the structure tree. The code sometimes
        /// stores values under a key whose constant name suggests another use (for example parents
        /// go under AltKey), so always check what a method actually writes.
        /// </summary>
        private const string StructTreeRootKey = "StructTreeRoot";
        private const string KidsKey = "K";
        private const string ParentKey = "P";
        private const string TypeKey = "Type";
        private const string StructTypeKey = "S";
        private const string PageKey = "Pg";
        private const string AltKey = "Alt";
        private const string ParentTreeKey = "ParentTree";
        private const string ParentTreeNextKeyKey = "ParentTreeNextKey";
        private const string RoleMapKey = "RoleMap";
        private const string MarkInfoKey = "MarkInfo";
        private const string MarkedKey = "Marked";
        private const string StructParentsKey = "StructParents";
        private const string McidKey = "MCID";
        private const string NumsKey = "Nums";
        /// <summary>
        /// Structure-type names written as S values and as role-map entries; the mapping between
        /// them is set in SetRoleMap.
        /// </summary>
        private const string DivRole = "Div";
        private const string OcrZoneRole = "OCR_Zone";
        private const string FigureRole = "Figure";
        private const string OcrImageRole = "OCR_Image";
        private const string PartRole = "Part";
        private const string OcrPageRole = "OCR_Page";
        private const string DocumentRole = "Document";
        private const string StructTreeRootType = "StructTreeRoot";
        private const string StructElemType = "StructElem";
        private const string PageElemType = "PageElem";
        /// <summary>
        /// Written as the S value of the document-level structure element in GetDocumentElement and
        /// WrapKids, not as an Alt entry.
        /// </summary>
        private const string ImageAltText = "The input image used for OCR of this page";

    /// <summary>
    /// Builds a WinAnsi-encoded font from a name and type. With any create flag set, it first looks
    /// up an installed system font matching the attributes. With no flags, the font is built from
    /// the attribute record alone, with no system lookup.
    /// </summary>
    static private ImGearPDEFont CreateFont(string name, string type, ImGearPDEFontCreateFlags flags)
    {
        ImGearPDEFontAttrs attrs = new ImGearPDEFontAttrs();
        attrs.Name = new ImGearPDFAtom(name);
        attrs.Type = new ImGearPDFAtom(type);
        attrs.Encoding = new ImGearPDFAtom("WinAnsiEncoding");
        ImGearPDEFont font = null;
        // Flags are nonzero only when GetFontCreateFlags asked for ToUnicode, embedding or
        // subsetting, all of which need real glyph data from a system font.
        if (flags != 0)
            font = new ImGearPDEFont(ImGearPDFSysFont.FindSysFont(attrs, 0), flags, (ImGearPDFAtom)null, (int[])null, (ImGearPDFDocument)null);
        else
            font = new ImGearPDEFont(attrs, 0, 255, (short[])null, (string[])null, (ImGearPDFAtom)null, (ImGearPDFStream)null, 0, 0, 0, (ImGearPDFDocument)null);
        return font;
    }

    /// <summary>
    /// Unicode-path font builder: looks up the system font for the name and type, then builds the
    /// font over it with the given system encoding. It is used by CreateFonts for the per-language
    /// CJK and default sets.
    /// </summary>
    static private ImGearPDEFont CreateFont(string name, string type, string encoding, ImGearPDEFontCreateFlags flags)
    {
        using (ImGearPDFAtom nameAtom = new ImGearPDFAtom(name))
        using (ImGearPDFAtom typeAtom = new ImGearPDFAtom(type))
        {
            ImGearPDEFontAttrs attrs = new ImGearPDEFontAttrs();
            attrs.Name = nameAtom;
            attrs.Type = typeAtom;
            using (ImGearPDFSysFont sysFont = ImGearPDFSysFont.FindSysFont(attrs, 0))
            using (ImGearPDFSysEncoding sysEncoding = new ImGearPDFSysEncoding(new ImGearPDFAtom(encoding)))
                return new ImGearPDEFont(sysFont, sysEncoding, attrs.Name, flags, null);
        }
    }

    /// <summary>
    /// Applies the deferred font work after the page content is final. The ToUnicode map and widths
    /// come first, then either subsetting or full embedding. WillSubset wins, so a subset font is
    /// never also fully embedded by this method.
    /// </summary>
    static private void EmbedFont(ImGearPDEFont font, ImGearPDFDocument document, ImGearPDEFontCreateFlags flags)
    {
        if ((flags & ImGearPDEFontCreateFlags.CreateToUnicode) != 0)
            font.CreateToUnicodeNow(document);
        if ((flags & ImGearPDEFontCreateFlags.CreateAllWidths) != 0)
            font.CreateWidthsNow(document);
        if ((flags & ImGearPDEFontCreateFlags.WillSubset) != 0)
            font.SubsetNow(document);
        else
        if ((flags & ImGearPDEFontCreateFlags.CreateEmbedded) != 0)
            font.EmbedNow(document);
    }

    /// <summary>
    /// Derives font creation flags from the output options. The four cases: no PDF/A and no Unicode
    /// gives 0. PDF/A with invisible text gives ToUnicode only. PDF/A with visible text gives
    /// ToUnicode|Embedded. Unicode without PDF/A gives
    /// ToUnicode|Embedded|AllWidths|EncodeByGID|WillSubset. Unicode with PDF/A gives the same set
    /// without WillSubset, so those fonts are embedded whole.
    /// </summary>
    static private ImGearPDEFontCreateFlags GetFontCreateFlags(ImGearRecPDFOutputOptions options)
    {
        ImGearPDEFontCreateFlags flags = 0;
        if (options.OptimizeForPdfa || options.UseUnicodeText)
        {
            flags |= ImGearPDEFontCreateFlags.CreateToUnicode;
            if ((options.OptimizeForPdfa && options.VisibleText) || options.UseUnicodeText)
            {
                flags |= ImGearPDEFontCreateFlags.CreateEmbedded;
                if (options.UseUnicodeText)
                {
                    flags |= (ImGearPDEFontCreateFlags.CreateAllWidths | ImGearPDEFontCreateFlags.EncodeByGID);
                    if (!options.OptimizeForPdfa)
                        flags |= ImGearPDEFontCreateFlags.WillSubset;
                }
            }
        }
        return flags;
    }

    /// <summary>
    /// Builds one text run for a word at (x, y), with font size fontSize in both axes. The run's
    /// horizontal scale is then set so its rendered width matches the word's measured width. For
    /// example, width 40 and a natural run width of 50 give a scale of 80. In the Unicode path a
    /// scale below 50 is replaced by 100, so width 20 over 50 (scale 40) is drawn unscaled.
    /// </summary>
    static private ImGearPDEText CreateText(string word, ImGearPDEFont font, int fontSize, bool unicode, double x, double y, double width, bool invisible)
    {
        ImGearPDEText text = null;
        // Gray fill and stroke colour space shared by every run. It and the graphic state are
        // disposed at the end, after the text has taken them.
        ImGearPDEColorSpace colorSpace = new ImGearPDEColorSpace(new ImGearPDFAtom("DeviceGray"));
        ImGearPDEGraphicState state = new ImGearPDEGraphicState();
        state.StrokeColorSpec.Space = colorSpace;
        state.FillColorSpec.Space = colorSpace;
        state.MiterLimit = 655360;
        state.Flatness = 65536;
        state.LineWidth = 65536;
        // Only A, D (font size) and H, V (position) are set; B and C stay at their defaults, so
        // the text is upright.
        ImGearPDFFixedMatrix matrix = new ImGearPDFFixedMatrix();
        matrix.A = ImGearPDF.IntToFixed(fontSize);
        matrix.D = ImGearPDF.IntToFixed(fontSize);
        matrix.H = ImGearPDF.DoubleToFixed(x);
        matrix.V = ImGearPDF.DoubleToFixed(y);
        text = new ImGearPDEText();
        bool scaled = false;
        // In the Unicode path the run is measured, then removed and re-added with the adjusted
        // text state, instead of being updated in place. A zero-width measurement leaves scaled
        // false, so the generic adjustment below still runs.
        if (unicode)
        {
            text.Add(ImGearPDETextFlags.TextRun, 0, word, font, state, null, matrix);
            ImGearPDFFixedRect bbox = text.GetBBox(ImGearPDETextFlags.TextRun, 0);
            double runWidth = ImGearPDF.FixedToDouble(bbox.Right) - ImGearPDF.FixedToDouble(bbox.Left);
            if (runWidth != 0)
            {
                ImGearPDETextState textState = text.GetState(ImGearPDETextFlags.TextRun, 0);
                double scale = (width / runWidth) * 100;
                if (scale < 50)
                    scale = 100;
                textState.Scale = ImGearPDF.DoubleToFixed(scale);
                if (invisible)
                    textState.RenderMode = 3; // invisible in PDF 1.3+
                text.Remove(ImGearPDETextFlags.TextRun, 0, 1);
                text.Add(ImGearPDETextFlags.TextRun, 0, word, font, state, textState, matrix);
                scaled = true;
            }
        }
        else
            text.Add(ImGearPDETextFlags.TextRun, 0, word, font, state, null, matrix, null);
        // Generic width fitting, used for the non-Unicode path and for any Unicode run that was
        // not already scaled. Unlike the Unicode branch, small scales are not clamped here, and
        // RunSetState updates the existing run.
        ImGearPDFFixedRect runBox = text.GetBBox(ImGearPDETextFlags.TextRun, 0);
        double boxWidth = ImGearPDF.FixedToDouble(runBox.Right) - ImGearPDF.FixedToDouble(runBox.Left);
        if (boxWidth != 0 && !scaled)
        {
            ImGearPDETextState runState = text.GetState(ImGearPDETextFlags.TextRun, 0);
            double runScale = (width / boxWidth) * 100;
            runState.Scale = ImGearPDF.DoubleToFixed(runScale);
            if (invisible)
                runState.RenderMode = 3; // invisible in PDF 1.3+
            text.RunSetState(0, runState);
        }
        colorSpace.Dispose();
        state.Dispose();
        return text;
    }

    /// <summary>
    /// Copies the OCR page's bitmap row by row into a new ImageGear raster page. It keeps the
    /// width, height and DPI, and picks the colour space from the bit depth: 1 gives gray, 4 gives
    /// palette, 8 gives gray or palette by the isGray query, and 24 gives RGB with three 8-bit
    /// channels. Any other depth raises InvalidParameter.
    /// </summary>
    static private ImGearRasterPage CreateRasterPage(ImGearRecPage page)
    {
        int[] bitsPerChannel = null;
        int isGray = 0;
        ImGearColorSpace colorSpace;
        int width = page.Image.Width;
        int height = page.Image.Height;
        int xRes = page.Image.XRes;
        int yRes = page.Image.YRes;
        int bitsPerPixel = page.Image.BitsPerPixel;
        switch (bitsPerPixel) {
        case 1:
            bitsPerChannel = new int[] {bitsPerPixel};
            colorSpace = new ImGearColorSpace(ImGearColorSpaceIDs.Gray);
            break;
        case 4:
            bitsPerChannel = new int[] {bitsPerPixel};
            colorSpace = new ImGearColorSpace(ImGearColorSpaceIDs.Palette);
            break;
        case 8:
            bitsPerChannel = new int[] {bitsPerPixel};
            // isGray is returned through the out argument; zero selects a palette colour space,
            // nonzero selects gray.
            HIE.B(BIE.J.Invoke(page.WB.B, page.GC, QAE.D, out isGray));
            if (isGray != 0)
                colorSpace = new ImGearColorSpace(ImGearColorSpaceIDs.Gray);
            else
                colorSpace = new ImGearColorSpace(ImGearColorSpaceIDs.Palette);
            break;
        case 24:
            bitsPerChannel = new int[] {8,8,8};
            colorSpace = new ImGearColorSpace(ImGearColorSpaceIDs.RGB);
            break;
        default:
            ImGearException.ThrowError(ImGearErrorCodes.InvalidParameter, "Unsupported input image bit depth %ld", bitsPerPixel);
            // Only reached if ThrowError returns; callers then get null instead of a raster page.
            return null;
        }
        ImGearRasterPage rasterPage = new ImGearRasterPage(width, height, colorSpace, bitsPerChannel, true);
        rasterPage.DIB.ImageResolution.Units = ImGearResolutionUnits.INCHES;
        rasterPage.DIB.ImageResolution.XNumerator = xRes;
        rasterPage.DIB.ImageResolution.XDenominator = 1;
        rasterPage.DIB.ImageResolution.YNumerator = yRes;
        rasterPage.DIB.ImageResolution.YDenominator = 1;
        // Attaches a palette for 1-bit images and for 8-bit images reported as gray; it is null
        // otherwise (see GetPalette).
        rasterPage.DIB.Palette = GetPalette(page);
        ushort lineSize;
        // lineSize, the byte length of one native row, sizes both the unmanaged buffer and the
        // managed copy of each row.
        HIE.B(BIE.ZE.Invoke(page.WB.B, page.GC, QAE.D, IntPtr.Zero, ImGearRecOrientationMode.NO, out lineSize));
        IntPtr buffer = IntPtr.Zero;
        try
        {
            buffer = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(lineSize);
            byte[] line = new byte[lineSize];
            // For 8 and 24 bits per pixel, pixels and line are the same array, so the 24-bit HDB.X
            // call works on the bytes read below. For 1 and 4 bits per pixel, a separate
            // one-byte-per-sample array of width × channels bytes is filled from line.
            byte[] pixels = line;
            if (bitsPerPixel == 1 || bitsPerPixel == 4)
                pixels = new byte[width * rasterPage.DIB.ChannelCount];
            ImGearPixelArray pixelArray = new ImGearPixelArray(rasterPage.DIB.Width, rasterPage.DIB.ChannelCount, rasterPage.DIB.BitsPerChannel);
            // Each iteration fetches the next native row into buffer, so rows must be read in
            // order from 0 to height-1.
            for (int row = 0; row < height; row++)
            {
                HIE.B(BIE.AF.Invoke(page.WB.B, buffer));
                System.Runtime.InteropServices.Marshal.Copy(buffer, line, 0, lineSize);
                switch (bitsPerPixel) {
                case 1:
                    HDB.Z(line, 0, pixels, 0, width);
                    break;
                case 4:
                    HDB.EB(line, 0, pixels, 0, width);
                    break;
                case 24:
                    HDB.X(line, 0, width);
                    break;
                }
                // pixels is read sequentially, so channel values must be interleaved per column.
                // For 24-bit that is three bytes per column; otherwise it is one.
                int position = 0;
                for (int column = 0; column < width; column++)
                {
                    for (int channel = 0; channel < bitsPerChannel.Length; channel++)
                    {
                        pixelArray[column, channel] = pixels[position++];
                    }
                }
                rasterPage.DIB.UpdateRowFrom(0, row, pixelArray);
            }
        }
        finally
        {
            BIE.BF.Invoke(page.WB.B);
            if (buffer != IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(buffer);
        }
        return rasterPage;
    }

    /// <summary>
    /// Builds the list of pixel formats (colour space and bits per channel) that the chosen
    /// compression can hold, then hands it to GZ.U with forced colour space and precede-lighter
    /// conversion settings. For JPEG the list lacks 1- and 4-bit gray, and for LZW it lacks RGB and
    /// YCC. CCITT gets only 1-bit gray. Any unlisted compression gets the widest list: gray 1–8
    /// bits, RGB, YCC and 8/16-bit palette.
    /// </summary>
    static private XY ConvertForCompression(ImGearPage page, bool convert, ImGearColorSpaceIDs forceColorSpace, ImGearCompressions compression)
    {
        ArrayList formats = new ArrayList();
        switch (compression) {
        case ImGearCompressions.NoCompression:
        case ImGearCompressions.JPEG:
        case ImGearCompressions.ZLIB:
        case ImGearCompressions.LZW_EarlyChange:
        case ImGearCompressions.JPEGBinaryArithmetic:
        case ImGearCompressions.JPEG2000Lossless:
            if (compression != ImGearCompressions.JPEG)
            {
                formats.Add(new EZ(ImGearColorSpaceIDs.Gray, 1, 0, null));
                formats.Add(new EZ(ImGearColorSpaceIDs.Gray, 4, 0, null));
            }
            formats.Add(new EZ(ImGearColorSpaceIDs.Gray, 8, 0, null));
            if (compression != ImGearCompressions.LZW_EarlyChange)
            {
                formats.Add(new EZ(ImGearColorSpaceIDs.RGB, 8, 0, null));
                formats.Add(new EZ(ImGearColorSpaceIDs.YCC, 8, 0, null));
            }
            formats.Add(new EZ(ImGearColorSpaceIDs.Palette, 8, 0, null));
            break;
        case ImGearCompressions.CCITTGroup3:
        case ImGearCompressions.CCITTGroup4:
        case ImGearCompressions.CCITTGroup3_2D:
            formats.Add(new EZ(ImGearColorSpaceIDs.Gray, 1, 0, null));
            break;
        default:
            for (int bits = 1; bits <= 8; bits++)
                formats.Add(new EZ(ImGearColorSpaceIDs.Gray, bits, 0, null));
            formats.Add(new EZ(ImGearColorSpaceIDs.RGB, 8, 0, null));
            formats.Add(new EZ(ImGearColorSpaceIDs.YCC, 8, 0, null));
            formats.Add(new EZ(ImGearColorSpaceIDs.Palette, 8, 0, null));
            formats.Add(new EZ(ImGearColorSpaceIDs.Palette, 16, 0, null));
            break;
        }
        ImGearSaveOptions saveOptions = ImGearSaveOptions.H;
        saveOptions.ConversionMode = ImGearRasterConversionModes.StandardPrecedeLighter;
        saveOptions.ForceColorspace = forceColorSpace;
        return GZ.U(page, formats, saveOptions, convert, true);
    }

    /// <summary>
    /// Palette for the raster page. 1-bit images get two entries, index 0 white and index 1 black.
    /// 8-bit images get the image's own palette only when reported as gray, and null when not. All
    /// other depths get null.
    /// </summary>
    static private ImGearRGBQuad[] GetPalette(ImGearRecPage page)
    {
        int bitsPerPixel = page.Image.BitsPerPixel;
        switch (bitsPerPixel) {
        case 1:
            ImGearRGBQuad[] palette = new ImGearRGBQuad[2];
            palette[0].Red = palette[0].Green = palette[0].Blue = 255;
            palette[1].Red = palette[1].Green = palette[1].Blue = 0;
            return palette;
        case 8:
            int isGray = 0;
            HIE.B(BIE.J.Invoke(page.WB.B, page.GC, QAE.D, out isGray));
            if (isGray == 0)
                return null;
            return page.Image.NC();
        }
        return null;
    }

    /// <summary>
    /// Maps a converted image's bit depth to a PDF colour space. 1-bit images, and 8-bit images
    /// with a palette, get an Indexed space over DeviceRGB. 4-bit, and 8-bit without a palette, get
    /// DeviceGray. 24-bit gets DeviceRGB. Other depths raise NotSupported.
    /// </summary>
    static private ImGearPDEColorSpace CreatePdfColorSpace(int bitDepth, ImGearRGBQuad[] palette)
    {
        ImGearPDEColorSpace colorSpace = null;
        ImGearPDEColorSpace baseSpace = null;
        try {
            switch (bitDepth) {
            case 1:
                baseSpace = new ImGearPDEColorSpace(new ImGearPDFAtom("DeviceRGB"));
                break;
            case 4:
                colorSpace = new ImGearPDEColorSpace(new ImGearPDFAtom("DeviceGray"));
                break;
            case 8:
                if (palette != null)
                    baseSpace = new ImGearPDEColorSpace(new ImGearPDFAtom("DeviceRGB"));
                else
                    colorSpace = new ImGearPDEColorSpace(new ImGearPDFAtom("DeviceGray"));
                break;
            case 24:
                colorSpace = new ImGearPDEColorSpace(new ImGearPDFAtom("DeviceRGB"));
                break;
            default:
                ImGearException.ThrowError(ImGearErrorCodes.NotSupported, "Unsupported colour space %d found for raster image", bitDepth);
                break;
            }
            // Lookup table layout: three bytes (R, G, B) per palette entry, with HiVal set to the
            // last index. A two-entry palette gives HiVal 1 and six bytes, for example
            // 255,255,255,0,0,0 for the 1-bit palette from GetPalette.
            if (baseSpace != null)
            {
                ImGearPDEColorDataIndexed indexed = new ImGearPDEColorDataIndexed();
                indexed.BaseColorSpace = baseSpace;
                indexed.HiVal = palette.Length - 1;
                indexed.LookUp = new byte[palette.Length * 3];
                for (int index = 0; index < palette.Length; index++)
                {
                    indexed.LookUp[index * 3] = palette[index].Red;
                    indexed.LookUp[index * 3 + 1] = palette[index].Green;
                    indexed.LookUp[index * 3 + 2] = palette[index].Blue;
                }
                colorSpace = new ImGearPDEColorSpace(new ImGearPDFAtom("Indexed"), indexed);
            }
            return colorSpace;
        }
        finally {
            if (baseSpace != null) baseSpace.Dispose();
        }
    }

    /// <summary>
    /// Image placement matrix: it scales the image's unit square to width × height points and moves
    /// its lower-left corner to (x, y), with no rotation or skew.
    /// </summary>
    static private ImGearPDFFixedMatrix CreateImageMatrix(int x, int y, int width, int height)
    {
        return new ImGearPDFFixedMatrix() {A=ImGearPDF.IntToFixed(width), D=ImGearPDF.IntToFixed(height), B=0, C=0, H=ImGearPDF.IntToFixed(x), V=ImGearPDF.IntToFixed(y)};
    }

    /// <summary>
    /// Returns a filter spec for the text encoding: ASCIIHexDecode for PDFDocEncoding and
    /// ASCII85Decode for Ascii85. For Unicode the spec is returned with no name set. It never
    /// returns null.
    /// </summary>
    static private ImGearPDEFilterSpec CreateEncodingFilter(ImGearPDFTextEncoding encoding)
    {
        ImGearPDEFilterSpec filter = new ImGearPDEFilterSpec();
        switch (encoding) {
        case ImGearPDFTextEncoding.PDFDocEncoding:
            filter.Name = new ImGearPDFAtom("ASCIIHexDecode");
            break;
        case ImGearPDFTextEncoding.Ascii85:
            filter.Name = new ImGearPDFAtom("ASCII85Decode");
            break;
        case ImGearPDFTextEncoding.Unicode:
            break;
        }
        return filter;
    }

    /// <summary>
    /// Builds the compression filter spec for a raster image. When the filter needs decode
    /// parameters (CCITT, JPEG), the new dictionary is passed back through parameters so the caller
    /// can dispose it. NoCompression returns null, meaning no filter. Any compression not listed
    /// raises an error.
    /// </summary>
    static private ImGearPDEFilterSpec CreateCompressionFilter(ImGearPDFDocument document, ref ImGearPDFBasDict parameters, int width, int height, int bitDepth, ImGearCompressions compression)
    {
        ImGearPDEFilterSpec filter = new ImGearPDEFilterSpec();
        ImGearPDFAtom key = new ImGearPDFAtom();
        ImGearPDFBasArray hSamples = null;
        ImGearPDFBasArray vSamples = null;
        uint hCount = 0;
        uint vCount = 0;
        switch (compression) {
        case ImGearCompressions.CCITTGroup3:
        case ImGearCompressions.CCITTGroup4:
        case ImGearCompressions.CCITTGroup3_2D:
            // CCITT K value: -1 for Group 4, 4 for Group 3 two-dimensional, 0 for Group 3. Columns
            // is the image width in pixels.
            filter.Name = new ImGearPDFAtom("CCITTFaxDecode");
            parameters = new ImGearPDFBasDict(document, false, 2);
            key.String = "K";
            switch (compression) {
            case ImGearCompressions.CCITTGroup4:
                parameters.PutInt(key, false, -1);
                break;
            case ImGearCompressions.CCITTGroup3_2D:
                parameters.PutInt(key, false, 4);
                break;
            case ImGearCompressions.CCITTGroup3:
                parameters.PutInt(key, false, 0);
                break;
            }
            key.String = "Columns";
            parameters.PutInt(key, false, width);
            filter.DecodeParams = parameters;
            filter.EncodeParams = parameters;
            break;
        case ImGearCompressions.JPEG:
            filter.Name = new ImGearPDFAtom("DCTDecode");
            parameters = new ImGearPDFBasDict(document, false, 3);
            key.String = "Width";
            parameters.PutInt(key, false, width);
            key.String = "Height";
            parameters.PutInt(key, false, height);
            key.String = "Colors";
            // Component count: 1 for depths up to 8, otherwise bitDepth/8, so 24-bit gives 3.
            parameters.PutInt(key, false, bitDepth <= 8 ? 1 : bitDepth / 8);
            parameters.PutFixed(new ImGearPDFAtom("ImageQuality"), false, ImGearPDF.DoubleToFixed(GetJpegQuality()));
            // The first call passes no arrays and only reports the counts (always 3) so the arrays
            // can be sized. The second call fills them.
            FillJpegSamples(null, ref hCount, null, ref vCount);
            hSamples = new ImGearPDFBasArray(document, false, hCount);
            vSamples = new ImGearPDFBasArray(document, false, vCount);
            FillJpegSamples(hSamples, ref hCount, vSamples, ref vCount);
            parameters.Put(new ImGearPDFAtom("HSamples"), hSamples);
            parameters.Put(new ImGearPDFAtom("VSamples"), vSamples);
            filter.DecodeParams = parameters;
            filter.EncodeParams = parameters;
            break;
        case ImGearCompressions.LZW_EarlyChange:
            filter.Name = new ImGearPDFAtom("LZWDecode");
            break;
        case ImGearCompressions.ZLIB:
            filter.Name = new ImGearPDFAtom("FlateDecode");
            break;
        case ImGearCompressions.JPEGBinaryArithmetic:
            filter.Name = new ImGearPDFAtom("JBIG2Decode");
            break;
        case ImGearCompressions.NoCompression:
            filter = null;
            break;
        default:
            ImGearException.ThrowError(ImGearErrorCodes.NothingToEdit);
            break;
        }
        return filter;
    }

    /// <summary>
    /// Produces the PDF image for the scanned page, placed at (x, y) with size width × height in
    /// page units. It runs CreateRasterPage, then ConvertForCompression, then CreatePdfColorSpace
    /// and the filters, then CreatePdeImage. When compression is 0, it is chosen by depth: 1-bit
    /// gives CCITT Group 4, 4/8-bit gives JPEGBinaryArithmetic, and 24-bit gives JPEG.
    /// </summary>
    static private ImGearPDEImage CreatePdfImage(ImGearRecPage page, ImGearPDFDocument document, ImGearCompressions compression, int x, int y, int width, int height)
    {
        ImGearRasterPage rasterPage = CreateRasterPage(page);
        int imageWidth = rasterPage.DIB.Width;
        int imageHeight = rasterPage.DIB.Height;
        int imageBitDepth = rasterPage.DIB.BitDepth;
        if (compression == 0) {
            switch (imageBitDepth) {
            case 1:
                compression = ImGearCompressions.CCITTGroup4;
                break;
            case 4:
            case 8:
                compression = ImGearCompressions.JPEGBinaryArithmetic;
                break;
            case 24:
                compression = ImGearCompressions.JPEG;
                break;
            }
        }
        using (XY converted = ConvertForCompression(rasterPage, true, ImGearColorSpaceIDs.None, compression))
        {
            // A null conversion result means no listed format fitted the image; ThrowError is
            // expected to leave here rather than fall through to the dereferences below.
            if (converted == null)
                ImGearException.ThrowError(ImGearErrorCodes.InvalidImage, "Error creating raster-compressed image: image invalid or zero size, format %s", 13);
            // For JPEG 2000 lossless, a gray result of 1, 4 or 8 bits must come with palette data,
            // or creation stops with Failure.
            if (compression == ImGearCompressions.JPEG2000Lossless)
            {
                if (converted.A.Value == ImGearColorSpaceIDs.Gray)
                {
                    if (converted.C[0] == 1 || converted.C[0] == 4 || converted.C[0] == 8)
                    {
                        if (converted.B.B == null)
                            ImGearException.ThrowError(ImGearErrorCodes.Failure, "Failed to create PDF palette data");
                    }
                }
            }
            int bitDepth = GBB.N(converted.C);
            using (ImGearPDEColorSpace colorSpace = CreatePdfColorSpace(bitDepth, converted.B.B))
            {
                ImGearPDFBasDict parameters = null;
                try
                {
                    ImGearPDFFixedMatrix matrix = CreateImageMatrix(x, y, width, height);
                    // Filter order: the ASCII85 encoding spec is added first and the compression
                    // spec second, and the array is handed to the image in that order.
                    ImGearPDEFilterArray filters = new ImGearPDEFilterArray();
                    ImGearPDEFilterSpec encodingFilter = CreateEncodingFilter(ImGearPDFTextEncoding.Ascii85);
                    if (encodingFilter != null)
                        filters.AddSpec(encodingFilter);
                    ImGearPDEFilterSpec compressionFilter = CreateCompressionFilter(document, ref parameters, imageWidth, imageHeight, bitDepth, compression);
                    if (compressionFilter != null)
                        filters.AddSpec(compressionFilter);
                    return CreatePdeImage(rasterPage.DIB, converted, matrix, colorSpace, filters);
                }
                finally {
                    // The parameter dictionary from CreateCompressionFilter is released here,
                    // after the image has been built from the filter array that refers to it.
                    if (parameters != null) parameters.Dispose();
                }
            }
        }
    }

    /// <summary>
    /// Maps the common JPEG quality setting to the fixed-point ImageQuality value. Below 75 a
    /// logarithmic curve is used: quality 1 gives 25, and quality 50 gives about 2.84. From 75 up
    /// the curve is linear: 75 gives 0.54234 and 100 gives about 0.0083. Both formulas give 0.54234
    /// at 75, so the curve has no jump there.
    /// </summary>
    static private double GetJpegQuality()
    {
        int quality = ImageGear.Formats.ImGearCommonFormats.C().KB;
        double result = 0;
        if (quality < 75)
            result = -24.45766 / Math.Log(75) * Math.Log(quality) + 25;
        else
            result = (quality - 75) * -0.5340066666666667 / 25 + 0.54234;
        return result;
    }

    /// <summary>
    /// Sets the three horizontal and three vertical JPEG sampling factors from the common JPEG
    /// decimation setting. For example, Type2x1x1x1x1x2 gives H = {2,1,1} and V = {2,1,1}. The
    /// counts are always set to 3. Nothing is written when either array is null or the decimation
    /// type matches no case.
    /// </summary>
    static private void FillJpegSamples(ImGearPDFBasArray hSamples, ref uint hCount, ImGearPDFBasArray vSamples, ref uint vCount)
    {
        int[] horizontal = null;
        int[] vertical = null;
        switch (ImGearCommonFormats.C().LB) {
        case ImageGear.Formats.JPG.ImGearDecimationTypes.Type1x1x1x1x1x1:
            horizontal = new int[] {1, 1, 1};
            vertical = new int[] {1, 1, 1};
            break;
        case ImageGear.Formats.JPG.ImGearDecimationTypes.Type2x1x1x1x1x1:
            horizontal = new int[] {2, 1, 1};
            vertical = new int[] {1, 1, 1};
            break;
        case ImageGear.Formats.JPG.ImGearDecimationTypes.Type1x1x1x1x1x2:
            horizontal = new int[] {1, 1, 1};
            vertical = new int[] {2, 1, 1};
            break;
        case ImageGear.Formats.JPG.ImGearDecimationTypes.Type2x1x1x1x1x2:
            horizontal = new int[] {2, 1, 1};
            vertical = new int[] {2, 1, 1};
            break;
        case ImageGear.Formats.JPG.ImGearDecimationTypes.Type2x2x2x1x1x2:
            horizontal = new int[] {2, 2, 2};
            vertical = new int[] {2, 1, 1};
            break;
        case ImageGear.Formats.JPG.ImGearDecimationTypes.Type4x1x1x1x1x2:
            horizontal = new int[] {4, 1, 1};
            vertical = new int[] {2, 1, 1};
            break;
        case ImageGear.Formats.JPG.ImGearDecimationTypes.Type2x1x1x1x1x4:
            horizontal = new int[] {2, 1, 1};
            vertical = new int[] {4, 1, 1};
            break;
        case ImageGear.Formats.JPG.ImGearDecimationTypes.Type4x1x1x1x1x1:
            horizontal = new int[] {4, 1, 1};
            vertical = new int[] {1, 1, 1};
            break;
        case ImageGear.Formats.JPG.ImGearDecimationTypes.Type1x1x1x1x1x4:
            horizontal = new int[] {1, 1, 1};
            vertical = new int[] {4, 1, 1};
            break;
        case ImageGear.Formats.JPG.ImGearDecimationTypes.Type4x2x2x1x1x1:
            horizontal = new int[] {4, 2, 2};
            vertical = new int[] {1, 1, 1};
            break;
        case ImageGear.Formats.JPG.ImGearDecimationTypes.Type1x1x1x1x1x4x2x2:
            horizontal = new int[] {1, 1, 1};
            vertical = new int[] {4, 2, 2};
            break;
        case ImageGear.Formats.JPG.ImGearDecimationTypes.Type4x2x2x4x2x2:
            horizontal = new int[] {4, 2, 2};
            vertical = new int[] {4, 2, 2};
            break;
        }
        if (hSamples != null && vSamples != null && horizontal != null)
        {
            for (int index = 0; index < 3; index++)
                hSamples.PutInt(index, false, horizontal[index]);
            for (int index = 0; index < 3; index++)
                vSamples.PutInt(index, false, vertical[index]);
        }
        hCount = 3;
        vCount = 3;
    }

    /// <summary>
    /// Packs the converted pixels into one byte buffer, row after row with no padding between rows,
    /// and wraps it as an external PDF image. Rows are ceil(width × bits / 8) bytes, with depths
    /// 9–16 rounded up to 16 bits. For example, 100 pixels at 1 bit need 13 bytes, and at 24 bits
    /// need 300.
    /// </summary>
    static private ImGearPDEImage CreatePdeImage(ImGearDIB dib, XY converted, ImGearPDFFixedMatrix matrix, ImGearPDEColorSpace colorSpace, ImGearPDEFilterArray filters)
    {
        int rowSize = 0;
        int bitDepth = GBB.N(converted.C);
        switch (bitDepth) {
        case 9:
        case 10:
        case 11:
        case 12:
        case 13:
        case 14:
        case 15:
        case 16:
            rowSize = ((dib.Width * 16)+7) / 8;
            break;
        default:
            rowSize = ((dib.Width * bitDepth)+7) / 8;
            break;
        }
        byte[] data = new byte[rowSize * dib.Height];
        int offset = 0;
        for (int row = 0; row < dib.Height; row++) {
            // Each row comes from converted.K. The HDB.H test on the channel layout picks one of
            // three copy paths: an int-array path through HDB.S, a single 4-bit channel through
            // HDB.FB (given twice rowSize, one count per 4-bit sample), and a plain byte copy for
            // everything else.
            ImGearArrayRef rowData = converted.K(dib, row, converted);
            if (HDB.H(converted.C) == 0)
            {
                HDB.S((int[])rowData.Content, data, offset, rowSize);
                offset += rowSize;
            }
            else
            if (converted.C.Length == 1 && converted.C[0] == 4)
            {
                HDB.FB((byte[])rowData.Content, rowData.Offset, data, offset, rowSize*2);
                offset += rowSize;
            }
            else
            {
                Array.Copy((byte[])rowData.Content, rowData.Offset, data, offset, rowSize);
                offset += rowSize;
            }
        }
        ImGearPDEImageAttrs attrs = new ImGearPDEImageAttrs();
        attrs.Flags = ImGearPDEImageAttrFlags.External;
        // The indexed flag follows the colour space chosen by CreatePdfColorSpace, by comparing
        // its name.
        if (colorSpace.Name.String == "Indexed")
            attrs.Flags |= ImGearPDEImageAttrFlags.IsIndexed;
        attrs.Width = dib.Width;
        attrs.Height = dib.Height;
        // BitsPerComponent keeps depths 1–7 and 16 as they are. Every other depth, including 8, 24
        // and 32, becomes 8 bits per component.
        switch (bitDepth) {
        case 1:
        case 2:
        case 3:
        case 4:
        case 5:
        case 6:
        case 7:
            attrs.BitsPerComponent = bitDepth;
            break;
        case 16:
            attrs.BitsPerComponent = 16;
            break;
        case 24:
        case 32:
        default:
            attrs.BitsPerComponent = 8;
            break;
        }
        return new ImGearPDEImage(attrs, matrix, ImGearPDEImageDataFlags.None, colorSpace, null, filters, null, data);
    }

    /// <summary>
    /// Returns the catalog's structure tree root, creating it and linking it into the catalog when
    /// absent. On every call it also rewrites the role map entries and the MarkInfo dictionary, so
    /// repeated pages do not duplicate them. The catalog handle is released here, while the
    /// returned root stays owned by the caller (CC disposes it).
    /// </summary>
    static private ImGearPDFBasDict GetStructTreeRoot(ImGearPDFDocument document)
    {
        ImGearPDFBasDict treeRoot = null;
        ImGearPDFBasDict root = document.GetRoot();
        try
        {
            treeRoot = (ImGearPDFBasDict)GetValue(root, new ImGearPDFAtom(StructTreeRootKey));
            if (treeRoot == null)
            {
                treeRoot = new ImGearPDFBasDict(document, true, 1);
                treeRoot.PutName(new ImGearPDFAtom(TypeKey), false, new ImGearPDFAtom(StructTreeRootType));
                root.Put(new ImGearPDFAtom(StructTreeRootKey), treeRoot);
            }
            SetRoleMap(document, treeRoot);
            SetMarkInfo(document, root);
        }
        finally {
            if (root != null) root.Dispose();
        }
        return treeRoot;
    }

    /// <summary>
    /// Finds or creates a dictionary stored under the key held by PageKey on the tree root. It
    /// writes three name pairs: DivRole to OcrImageRole, FigureRole to OcrPageRole, and OcrZoneRole
    /// to DocumentRole. Existing entries with the same keys are overwritten.
    /// </summary>
    static private void SetRoleMap(ImGearPDFDocument document, ImGearPDFBasDict treeRoot)
    {
        ImGearPDFBasDict roleMap = (ImGearPDFBasDict)GetValue(treeRoot, new ImGearPDFAtom(PageKey));

        if (roleMap == null)
        {
            roleMap = new ImGearPDFBasDict(document,true,1);
            treeRoot.Put(new ImGearPDFAtom(PageKey), roleMap);
        }
        roleMap.PutName(new ImGearPDFAtom(DivRole), false, new ImGearPDFAtom(OcrImageRole));
        roleMap.PutName(new ImGearPDFAtom(FigureRole), false, new ImGearPDFAtom(OcrPageRole));
        roleMap.PutName(new ImGearPDFAtom(OcrZoneRole), false, new ImGearPDFAtom(DocumentRole));
        roleMap.Dispose();
    }

    /// <summary>
    /// Sets Marked to true in a new MarkInfo dictionary and replaces any MarkInfo already on the
    /// catalog.
    /// </summary>
    static private void SetMarkInfo(ImGearPDFDocument document, ImGearPDFBasDict root)
    {
        using (ImGearPDFBasDict markInfo = new ImGearPDFBasDict(document, false, 1))
        {
            markInfo.PutBool(new ImGearPDFAtom(MarkedKey), false, true);
            root.Put(new ImGearPDFAtom(MarkInfoKey), markInfo);
        }
    }

    /// <summary>
    /// Returns the single structure element under the tree root that collects this output. If the
    /// root already has kids, WrapKids reuses or builds it. Otherwise a new StructElem is made with
    /// an empty kids array and a link back to the root under AltKey, and installed as the root's
    /// only kid.
    /// </summary>
    static private ImGearPDFBasDict GetDocumentElement(ImGearPDFDocument document, ImGearPDFBasDict treeRoot)
    {
        ImGearPDFBasDict element = null;
        ImGearPDFBasObj kids = GetValue(treeRoot, new ImGearPDFAtom(KidsKey));
        if (kids != null)
        {
            element = WrapKids(document, treeRoot, kids);
        }
        else
        {
            element = new ImGearPDFBasDict(document, true, 1);
            using (ImGearPDFBasArray elementKids = new ImGearPDFBasArray(document, false, 1))
            {
                element.Put(new ImGearPDFAtom(KidsKey), elementKids);
                element.PutName(new ImGearPDFAtom(TypeKey), false, new ImGearPDFAtom(StructElemType));
                element.PutName(new ImGearPDFAtom(StructTypeKey), false, new ImGearPDFAtom(ImageAltText));
                element.Put(new ImGearPDFAtom(AltKey), treeRoot);
                treeRoot.Put(new ImGearPDFAtom(KidsKey), element);
            }
        }
        return element;
    }

    /// <summary>
    /// Normalizes existing tree-root kids into one parent element. If the root's kid is a
    /// dictionary, that element is reused, and its own kids are made into an array (empty, or
    /// wrapping a single dictionary). If the root's kids are an array, a new element takes over the
    /// whole array. Any other kind of value gives null.
    /// </summary>
    static private ImGearPDFBasDict WrapKids(ImGearPDFDocument document, ImGearPDFBasDict treeRoot, ImGearPDFBasObj kids)
    {
        ImGearPDFBasDict element = null;
        if (kids is ImGearPDFBasDict)
        {
            element = (ImGearPDFBasDict)kids;
            using (ImGearPDFBasObj children = GetValue(element, new ImGearPDFAtom(KidsKey)))
            {
                if (children == null || children is ImGearPDFBasDict)
                {
                    ImGearPDFBasArray childArray = new ImGearPDFBasArray(document,false,1);
                    try
                    {
                        if (children != null) childArray.Put(0, children);
                        element.Put(new ImGearPDFAtom(KidsKey), childArray);
                    }
                    finally {
                        childArray.Dispose();
                    }
                }
            }
        }
        else
        if (kids is ImGearPDFBasArray)
        {
            ImGearPDFBasArray kidsArray = (ImGearPDFBasArray)kids;
            element = new ImGearPDFBasDict(document, true, 1);
            // Each untyped or StructElem child in the existing array is repointed under AltKey to
            // the new element. Other entries (for example marked-content integers) are left
            // untouched.
            for (uint index = 0; index < kidsArray.Length; index++)
            {
                using (ImGearPDFBasObj child = kidsArray.Get(index))
                {
                    if (child != null && child is ImGearPDFBasDict)
                    {
                        ImGearPDFBasDict childDict = (ImGearPDFBasDict)child;
                        using (ImGearPDFBasName childType = (ImGearPDFBasName)GetValue(childDict, new ImGearPDFAtom(TypeKey)))
                        {
                            if (childType == null || childType.Value.String == StructElemType)
                            {
                                childDict.Put(new ImGearPDFAtom(AltKey), element);
                            }
                        }
                    }
                }
            }
            // The root's old kids entry is removed before the new element takes the array, so the
            // root ends with exactly one kid: the new element.
            treeRoot.Remove(new ImGearPDFAtom(KidsKey));
            element.Put(new ImGearPDFAtom(KidsKey), kidsArray);
            element.PutName(new ImGearPDFAtom(TypeKey), false, new ImGearPDFAtom(StructElemType));
            element.PutName(new ImGearPDFAtom(StructTypeKey), false, new ImGearPDFAtom(ImageAltText));
            element.Put(new ImGearPDFAtom(AltKey), treeRoot);
            treeRoot.Put(new ImGearPDFAtom(KidsKey), element);
            kidsArray.Dispose();
        }
        return element;
    }

    /// <summary>
    /// Appends a new OCR-zone structure element, with an empty kids array and a link to its parent
    /// under AltKey, to the end of the parent's kids. The parent's kids must already be an array,
    /// which both paths of GetDocumentElement ensure.
    /// </summary>
    static private ImGearPDFBasDict AddZoneElement(ImGearPDFDocument document, ImGearPDFBasDict parent)
    {
        ImGearPDFBasDict element = new ImGearPDFBasDict(document, true, 1);
        element.PutName(new ImGearPDFAtom(TypeKey), false, new ImGearPDFAtom(StructElemType));
        element.PutName(new ImGearPDFAtom(StructTypeKey), false, new ImGearPDFAtom(OcrZoneRole));
        element.Put(new ImGearPDFAtom(AltKey), parent);
        using (ImGearPDFBasArray elementKids = new ImGearPDFBasArray(document, false, 1))
        {
            element.Put(new ImGearPDFAtom(KidsKey), elementKids);
            using (ImGearPDFBasArray parentKids = (ImGearPDFBasArray)GetValue(parent, new ImGearPDFAtom(KidsKey)))
            {
                parentKids.Put(parentKids.Length, element);
            }
        }
        return element;
    }

    /// <summary>
    /// Wraps content as one marked-content block and links it into the structure tree. A new
    /// structure item is appended to the element's kids. The same item is also stored in the page's
    /// parent-tree array at index mcid, and the content is inserted into the page at insertAt
    /// inside a container tagged with the same MCID.
    /// </summary>
    static private void AddMarkedContent(ImGearPDFDocument document, ImGearPDFPage page, ImGearPDEContent pageContent, ImGearPDFBasDict treeRoot, ImGearPDFBasDict element, ImGearPDEContent content, int insertAt)
    {
        using (ImGearPDFBasDict pageDict = page.GetDictionary())
        using (ImGearPDFBasArray parentArray = GetParentTreeArray(document, pageDict, treeRoot))
        using (ImGearPDFBasArray kids = GetKidsArray(document, element))
        using (ImGearPDFBasDict item = new ImGearPDFBasDict(document, true, 1))
        {
            // The MCID is the next free slot in the page's parent-tree array. With two items
            // already present, this block gets MCID 2 and lands at index 2, so array index and
            // MCID always match.
            int mcid = parentArray.Length;
            string tag = DivRole;
            // The tag is FigureRole when the block ends with an image, as the image block in CC
            // does, and DivRole otherwise (text zones).
            if (content.ElementCount > 0)
            {
                using (ImGearPDEObject last = content.GetElement(content.ElementCount - 1))
                {
                    if (last is ImGearPDEImage)
                        tag = FigureRole;
                }
            }
            item.PutName(new ImGearPDFAtom(StructTypeKey), false, new ImGearPDFAtom(tag));
            item.PutName(new ImGearPDFAtom(TypeKey), false, new ImGearPDFAtom(StructElemType));
            item.Put(new ImGearPDFAtom(AltKey), element);
            item.Put(new ImGearPDFAtom(LIE.B(11550)), pageDict);
            item.PutInt(new ImGearPDFAtom(KidsKey), false, mcid);
            kids.Put(kids.Length, item);
            parentArray.Put(mcid, item);
            using (ImGearPDFBasDict properties = new ImGearPDFBasDict(document,false,1))
            {
                properties.PutInt(new ImGearPDFAtom(McidKey), false, mcid);
                using (ImGearPDEContainer container = new ImGearPDEContainer(new ImGearPDFAtom(TypeKey), properties, true))
                {
                    container.SetMCTag(new ImGearPDFAtom(tag));
                    container.SetContent(content);
                    pageContent.AddElement(insertAt, container);
                }
            }
        }
    }

    /// <summary>
    /// Returns the element's kids as an array. A single value is wrapped into a new one-element
    /// array, a missing entry becomes an empty array, and the new array is stored back on the
    /// element.
    /// </summary>
    static private ImGearPDFBasArray GetKidsArray(ImGearPDFDocument document, ImGearPDFBasDict element)
    {
        ImGearPDFBasArray kids = null;
        ImGearPDFBasObj value = GetValue(element, new ImGearPDFAtom(KidsKey));
        if (value is ImGearPDFBasArray)
        {
            kids = (ImGearPDFBasArray)value;
        }
        else
        {
            kids = new ImGearPDFBasArray(document, false, 1);
            if (value != null)
            {
                kids.Put(0, value);
                value.Dispose();
            }
            element.Put(new ImGearPDFAtom(KidsKey), kids);
        }
        return kids;
    }

    /// <summary>
    /// Finds or creates the parent-tree array for a page. The page's integer under NumsKey is its
    /// key. The tree root's dictionary under OcrZoneRole holds, under McidKey, a flat list of
    /// alternating integers and arrays. A matching key followed by an array is reused. Otherwise a
    /// new array is appended under the largest key seen plus one, and the tree root's
    /// StructParentsKey entry is set one past that.
    /// </summary>
    static private ImGearPDFBasArray GetParentTreeArray(ImGearPDFDocument document, ImGearPDFBasDict pageDict, ImGearPDFBasDict treeRoot)
    {
        ImGearPDFBasDict parentTree = null;
        ImGearPDFBasArray nums = null;
        try {
            int key = -1;
            int lastKey = -1;
            bool create = true;
            using (ImGearPDFBasObj keyValue = GetValue(pageDict, new ImGearPDFAtom(NumsKey))) {
                if (keyValue != null && keyValue is ImGearPDFBasInt)
                    key = ((ImGearPDFBasInt)keyValue).Value;
            }
            ImGearPDFBasArray result = null;
            parentTree = (ImGearPDFBasDict)GetValue(treeRoot, new ImGearPDFAtom(OcrZoneRole));
            if (parentTree != null)
            {
                nums = (ImGearPDFBasArray)GetValue(parentTree, new ImGearPDFAtom(McidKey));
                if (nums != null)
                {
                    // Example: the list [0, arr0, 1, arr1] and a page with no key (-1). No pair
                    // matches, lastKey ends at 1 and then becomes 2, StructParentsKey becomes 3,
                    // the page stores 2, and the list becomes [0, arr0, 1, arr1, 2, new array].
                    for (uint index = 0; index < nums.Length; index++)
                    {
                        using (ImGearPDFBasObj entry = nums.Get(index))
                        {
                            if (entry is ImGearPDFBasInt)
                            {
                                ImGearPDFBasInt number = (ImGearPDFBasInt)entry;
                                if (number.Value == key && (index+1) < nums.Length)
                                {
                                    ImGearPDFBasObj next = nums.Get(index + 1);
                                    if (next is ImGearPDFBasArray)
                                    {
                                        result = (ImGearPDFBasArray)next;
                                        lastKey = number.Value;
                                        create = false;
                                        break;
                                    }
                                    else
                                    if (number.Value > lastKey)
                                    {
                                        next.Dispose();
                                    }
                                }
                                if (number.Value > lastKey)
                                {
                                    lastKey = number.Value; // largest number so far
                                }
                            }
                        }
                    }
                }
            }
            if (create)
            {
                lastKey++;
                treeRoot.PutInt(new ImGearPDFAtom(StructParentsKey), false, lastKey + 1);
            }
            // Only a page without a key has one written; a page that already had a key keeps it.
            if (key < 0)
            {
                pageDict.PutInt(new ImGearPDFAtom(NumsKey), false, lastKey);
            }
            if (parentTree == null)
            {
                parentTree = new ImGearPDFBasDict(document, true, 1);
                treeRoot.Put(new ImGearPDFAtom(OcrZoneRole), parentTree);
            }
            if (nums == null)
            {
                nums = new ImGearPDFBasArray(document, false, 1);
                parentTree.Put(new ImGearPDFAtom(McidKey), nums);
            }
            // The new array is appended under lastKey, the value computed above, rather than under
            // the page's key.
            if (result == null)
            {
                result = new ImGearPDFBasArray(document, false, 1);
                nums.PutInt(nums.Length, false, lastKey);
                nums.Put(nums.Length, result);
            }
            return result;
        }
        finally {
            if (parentTree != null)
            {
                parentTree.Dispose();
                parentTree = null;
            }
            if (nums != null)
            {
                nums.Dispose();
                nums = null;
            }
        }
    }

    /// <summary>
    /// Reads an entry from a dictionary. A missing key gives null rather than an error. A null key
    /// or null dictionary is treated as an internal error.
    /// </summary>
    static private ImGearPDFBasObj GetValue(ImGearPDFBasDict dict, ImGearPDFAtom key)
    {
        ImGearPDFBasObj value = null;
        if (key == null)
            ImGearException.ThrowError(ImGearErrorCodes.Internal, "Supplied structure element key name is NULL");
        if (dict == null)
            ImGearException.ThrowError(ImGearErrorCodes.Internal, string.Format("Unknown structure element key name %s in dictionary", key.String));
        if (dict.Known(key))
            value = dict.Get(key);
        return value;
    }

    /// <summary>
    /// Only space and tab count as blanks; other whitespace characters do not.
    /// </summary>
    static private bool IsBlank(char character)
    {
        return (character == ' ' || character == '\t');
    }

    /// <summary>
    /// A letter ends a word when it carries an end-of-word or end-of-line mark, when it is the last
    /// letter, or when it and the next letter differ in being blank. So a run of blanks forms its
    /// own "word". For "ab  c", the words are "ab", then the two spaces, then "c".
    /// </summary>
    static private bool IsWordEnd(ImGearRecLetter[] letters, int index, int count)
    {
        if ((letters[index].Makeup & ImGearRecMakeupInfo.ENDOFWORD) != 0)
            return true;
        else
        if ((letters[index].Makeup & ImGearRecMakeupInfo.ENDOFLINE) != 0)
            return true;
        else
        if (index == count - 1)
            return true;
        else
            return (IsBlank(letters[index].Code) ^ IsBlank(letters[index + 1].Code));
    }

    /// <summary>
    /// Creates the serif, sans and fixed-pitch fonts for the page. Without Unicode, the
    /// three-argument builder is used for all languages. With Unicode, the font names depend on the
    /// language of the first letter, and a font failure is re-raised as FontInvalid. For CHT and
    /// KRN the serif and sans fonts are built from the same name.
    /// </summary>
    static private void CreateFonts(ImGearRecLanguage language, ref ImGearPDEFont serif, ref ImGearPDEFont sans, ref ImGearPDEFont courier, ImGearPDEFontCreateFlags flags, bool unicode)
    {
        if (unicode == false) {
            serif = CreateFont(LIE.B(11950), LIE.B(11973), flags);
            sans = CreateFont(LIE.B(11984), LIE.B(11973), flags);
            courier = CreateFont(LIE.B(12003), LIE.B(11973), flags);
        }
        else {
            try {
                switch (language) {
                case ImGearRecLanguage.CHS:
                    serif = CreateFont(LIE.B(12018), LIE.B(12035), LIE.B(12046), flags);
                    sans = CreateFont(LIE.B(12067), LIE.B(12035), LIE.B(12046), flags);
                    courier = CreateFont(LIE.B(12098), LIE.B(12035), LIE.B(12046), flags);
                    break;
                case ImGearRecLanguage.CHT:
                    serif = CreateFont(LIE.B(12109), LIE.B(12035), LIE.B(12046), flags);
                    sans = CreateFont(LIE.B(12109), LIE.B(12035), LIE.B(12046), flags);
                    courier = CreateFont(LIE.B(12162), LIE.B(12035), LIE.B(12046), flags);
                    break;
                case ImGearRecLanguage.JPN:
                    serif = CreateFont(LIE.B(12179), LIE.B(12035), LIE.B(12046), flags);
                    sans = CreateFont(LIE.B(12198), LIE.B(12035), LIE.B(12046), flags);
                    courier = CreateFont(LIE.B(12211), LIE.B(12035), LIE.B(12046), flags);
                    break;
                case ImGearRecLanguage.KRN:
                    serif = CreateFont(LIE.B(12230), LIE.B(12035), LIE.B(12046), flags);
                    sans = CreateFont(LIE.B(12230), LIE.B(12035), LIE.B(12046), flags);
                    courier = CreateFont(LIE.B(12243), LIE.B(12035), LIE.B(12046), flags);
                    break;
                default:
                    serif = CreateFont(LIE.B(11950), LIE.B(12035), LIE.B(12046), flags);
                    sans = CreateFont(LIE.B(12254), LIE.B(12035), LIE.B(12046), flags);
                    courier = CreateFont(LIE.B(12265), LIE.B(12035), LIE.B(12046), flags);
                    break;
                }
            }
            catch (ImGearException exception) {
                ImGearException.ThrowError(ImGearErrorCodes.FontInvalid, exception.Message);
            }
        }
    }

    /// <summary>
    /// Writes one OCR page into the PDF. With pdfPage null, a new page sized from the image is
    /// created and disposed at the end. An existing page is kept, and the text is scaled onto its
    /// box. The page is reopened, words are added, then the optional image and rotation form. The
    /// content is then set and released, and only after that are the used fonts embedded.
    /// </summary>
    static public void CC(ImGearRecPage page, ImGearPDFDocument document, ImGearPDFPage pdfPage, ImGearRecPDFOutputOptions options)
    {
        ImGearPDFBasDict structTreeRoot = null;
        ImGearPDFBasDict documentElement = null;
        ImGearPDFBasDict zoneElement = null;
        ImGearPDEFont serifFont = null;
        ImGearPDEFont sansFont = null;
        ImGearPDEFont courierFont = null;
        ImGearPDEContent zoneContent = null;
        ImGearPDEContent targetContent = null;
        bool rotated = false;
        bool ownsPage = true;
        try {
            if (options == null)
            {
                options = new ImGearRecPDFOutputOptions();
                // With default options on an existing page, the image is not drawn again, so only
                // the text layer is added.
                if (pdfPage != null) // if not creating a new page, set visible image to false by default
                    options.VisibleImage = false;
            }
            List<ImGearPDEFont> usedFonts = new List<ImGearPDEFont>();
            ImGearPDEFontCreateFlags createFlags = GetFontCreateFlags(options);
            ImGearRecLanguage language = ImGearRecLanguage.ENG;
            // The font language comes from the first letter only; a page with no letters uses the
            // ENG value.
            if (page.GetLetters().Length > 0)
                language = page.GetLetters()[0].Language;
            CreateFonts(language, ref serifFont, ref sansFont, ref courierFont, createFlags, options.UseUnicodeText);
            // Fonts given in the options take precedence. The fonts created here are still
            // disposed in the finally block whether used or not.
            ImGearPDEFont serif = (options.FontSerif == null ? serifFont : options.FontSerif);
            ImGearPDEFont sans = (options.FontSans == null ? sansFont : options.FontSans);
            ImGearPDEFont courier = (options.FontCourier == null ? courierFont : options.FontCourier);
            // Image pixels map to points at 72 per inch. For example, a 2550 × 3300 image at 300
            // DPI gives scale 0.24 and a 612 × 792 page, with sizes rounded to the nearest point.
            double scaleX = 72.0/page.Image.XRes;
            double scaleY = 72.0/page.Image.YRes;
            int width = (int)(page.Image.Width * scaleX + 0.5);
            int height = (int)(page.Image.Height * scaleY + 0.5);
            if (pdfPage == null)
            {
                ImGearPDFFixedRect mediaBox = new ImGearPDFFixedRect(0, ImGearPDF.IntToFixed(height), ImGearPDF.IntToFixed(width), 0);
                pdfPage = document.CreateNewPage(document.Pages.Count-1, mediaBox);
            }
            else
            {
                // For an existing page, the extent comes from the box in pdfPage.TD, with width
                // and height swapped for left or right rotation. The scales are adjusted so the
                // image spans that box; for example, a 595-point-wide box multiplies scaleX by
                // 595/612.
                int pageWidth = pdfPage.TD.Right - pdfPage.TD.Left;
                int pageHeight = pdfPage.TD.Top - pdfPage.TD.Bottom;
                if (pdfPage.Rotation == ImageGear.Core.ImGearRotationValues.Left || pdfPage.Rotation == ImageGear.Core.ImGearRotationValues.Right)
                {
                    int swap = pageWidth;
                    pageWidth = pageHeight;
                    pageHeight = swap;
                }
                scaleX *= (double)pageWidth / (double)width;
                scaleY *= (double)pageHeight / (double)height;
                width = pageWidth;
                height = pageHeight;
                ownsPage = false;
            }
            using (ImGearPDEContent content = pdfPage.GetContent())
            {
                // For PDF/A, the structure root, the document element and one new zone element for
                // this page are set up before any words are written; AddMarkedContent needs them.
                if (options.OptimizeForPdfa)
                {
                    structTreeRoot = GetStructTreeRoot(document);
                    documentElement = GetDocumentElement(document, structTreeRoot);
                    zoneElement = AddZoneElement(document, documentElement);
                }
                // On a rotated page, drawing goes into a separate empty content object. It is
                // later turned into a form and placed with a rotation matrix, so words keep
                // unrotated image coordinates.
                if (pdfPage.Rotation != ImageGear.Core.ImGearRotationValues.None)
                {
                    targetContent = ImGearPDEContent.CreateEmptyContent();
                    rotated = true;
                }
                else
                    targetContent = content;
                ImGearRecLetter[] letters = page.GetLetters();
                int letterCount = letters.Length;
                int wordLength = 0;
                ImGearRectangle wordRect = new ImGearRectangle();
                string word = "";
                for (int index = 0; index < letterCount; index++)
                {
                    ImGearRecLetter letter = letters[index];
                    bool wordEnd = false;
                    // The first letter of a word fixes its left edge. Bottom is reset to 0 so it
                    // can accumulate per-letter values.
                    if (wordLength == 0)
                    {
                        wordRect = new ImGearRectangle();
                        wordRect.Left = letter.Rect.Left;
                    }
                    wordLength++;
                    // Vertical-text letters are compared for exact equality with VERTTEXT, not
                    // tested as a bit. Each such letter becomes a one-letter word positioned by
                    // its rectangle bottom.
                    if (letter.Makeup == ImGearRecMakeupInfo.VERTTEXT)
                    {
                        wordRect.Bottom += letter.Rect.Bottom;
                        wordEnd = true;
                    }
                    else
                    {
                        // Baselines are summed here and averaged below by dividing by word.Length,
                        // which equals the number of letters added.
                        wordRect.Bottom += letter.Baseline;
                        wordEnd = IsWordEnd(letters, index, letterCount);
                    }
                    word += letter.Code;
                    if (wordEnd)
                    {
                        string fontKind = string.Empty;
                        double x = wordRect.Left*scaleX;
                        // y turns the averaged baseline into a distance from the page bottom. For
                        // example, baselines 100, 102 and 104 average 102, giving height −
                        // 102·scaleY + 0.5. The width runs from the first letter's left edge to
                        // the current letter's right edge, inclusive.
                        double y = height - wordRect.Bottom * scaleY / word.Length + 0.5;
                        double wordWidth = scaleX*(letter.Rect.Right - wordRect.Left+1);
                        ImGearPDEFont font = null;
                        // Font choice: fixed pitch gives the courier font unless ForceProportional
                        // is set. Proportional letters then take the sans font when flagged
                        // sans-serif, and the serif font otherwise. Only the word's last letter
                        // decides.
                        if ((letter.FontAttribute & ImGearRecFontFlags.PROPORTIONAL) == 0 && !options.ForceProportional)
                        {
                            font = courier;
                            fontKind = LIE.B(12003);
                        }
                        else
                        if ((letter.FontAttribute & ImGearRecFontFlags.SANSSERIF) != 0)
                        {
                            font = sans;
                            fontKind = "sans-serif";
                        }
                        else
                        {
                            font = serif;
                            fontKind = "serif";
                        }
                        int fontSize;
                        // With Unicode text, characters the chosen font cannot show only raise a
                        // warning; the word is still drawn with that font.
                        if (options.UseUnicodeText)
                        {
                            if (!font.IsTextRepresentable(word))
                            {
                                ReadOnlyCollection<char> missing = font.FindUnrepresentableCharacters(word);
                                string missingText = string.Empty;
                                foreach (char character in missing)
                                {
                                    if (missingText != string.Empty) missingText += "";
                                    missingText += character.ToString();
                                }
                                ImGearWarning.D(ImGearErrorCodes.FontNotFound, string.Format("%s for native text output for optimal results: using substitute font \'%s\', but text \'%s\' requested!", fontKind, font.GetAttributes().Name.String, missingText));
                            }
                        }
                        // Point size from the capital height in pixels: for example, 30 pixels at
                        // 300 DPI gives (30·100/300)+0.5, which truncates to 10.
                        fontSize = (int)((letter.CapitalLetterHeight * 100.0) / page.Image.YRes + 0.5);
                        using (ImGearPDEText text = CreateText(word, font, fontSize, options.UseUnicodeText, x, y, wordWidth, !options.VisibleText)) {
                            if (text != null) {
                                // In PDF/A mode, words collect in zoneContent until a letter marks
                                // the end of a zone. The collected words then go onto the page as
                                // one tagged block, and their font is recorded for embedding only
                                // at that point.
                                if (options.OptimizeForPdfa)
                                {
                                    if (zoneContent == null)
                                        zoneContent = ImGearPDEContent.CreateEmptyContent();
                                    zoneContent.AddElement((int)ImGearPDEInsertElement.AfterLast, text);
                                    if ((letter.Makeup & ImGearRecMakeupInfo.ENDOFZONE) != 0)
                                    {
                                        AddMarkedContent(document, pdfPage, targetContent, structTreeRoot, zoneElement, zoneContent, (int)ImGearPDEInsertElement.AfterLast);
                                        zoneContent.Dispose();
                                        zoneContent = null;
                                        // Fonts are only tracked when some create flag is set,
                                        // since EmbedFont would do nothing otherwise.
                                        if (createFlags != 0 && !usedFonts.Contains(font))
                                            usedFonts.Add(font);
                                    }
                                }
                                else
                                {
                                    targetContent.AddElement((int)ImGearPDEInsertElement.AfterLast, text);
                                    if (createFlags != 0)
                                    {
                                        if (!usedFonts.Contains(font))
                                            usedFonts.Add(font);
                                    }
                                }
                            }
                        }
                        wordLength = 0;
                        word = "";
                    }
                }
                // The image covers the whole page box from (0, 0). With visible text it goes
                // before the first element so the text paints over it; otherwise it goes after the
                // invisible text.
                if (options.VisibleImage)
                {
                    using (ImGearPDEImage image = CreatePdfImage(page, document, options.ImageCompression, 0, 0, width, height)) {
                        if (image != null) {
                            ImGearPDEInsertElement insertAt = ImGearPDEInsertElement.AfterLast;
                            if (options.VisibleText)
                                insertAt = ImGearPDEInsertElement.BeforeFirst; // if visible text then text overwrites image
                            if (options.OptimizeForPdfa)
                            {
                                // In PDF/A mode the image is tagged as its own marked block.
                                // Because it is the last element of its content, AddMarkedContent
                                // tags it FigureRole.
                                using (ImGearPDEContent imageContent = ImGearPDEContent.CreateEmptyContent())
                                {
                                    imageContent.AddElement((int)ImGearPDEInsertElement.BeforeFirst, image);
                                    AddMarkedContent(document, pdfPage, targetContent, structTreeRoot, zoneElement, imageContent, (int)insertAt);
                                }
                            }
                            else
                                targetContent.AddElement((int)insertAt, image);
                        }
                    }
                }
                // The separate rotated content is converted into form stream and resource
                // dictionaries through LN, wrapped in a form with an identity matrix, and measured
                // by its bounding box.
                if (rotated)
                {
                    ImGearPDFBasDict formStream = null;
                    ImGearPDFBasDict formResources = null;
                    targetContent.LN(pdfPage.TC.CAB, ref formStream, ref formResources);
                    ImGearPDFFixedMatrix matrix = new ImGearPDFFixedMatrix();
                    matrix.A = matrix.D = ImGearPDF.DoubleToFixed(1);
                    using (ImGearPDEForm form = new ImGearPDEForm(formStream, formResources, matrix)) {
                        form.FI();
                        ImGearPDFFixedRect bbox = form.GetBBox();
                        double left = ImGearPDF.FixedToDouble(bbox.Left);
                        double bottom = ImGearPDF.FixedToDouble(bbox.Bottom);
                        // System.Drawing matrices prepend by default, so the last Translate acts
                        // first on points. The form's box corner moves to the origin, is then
                        // rotated, and is then shifted by the first Translate into the page box.
                        // For a left rotation, a point at (left, bottom) ends at (height − bottom,
                        // left) after the 90° turn.
                        System.Drawing.Drawing2D.Matrix transform = new System.Drawing.Drawing2D.Matrix();
                        switch (pdfPage.Rotation) {
                        case ImageGear.Core.ImGearRotationValues.Left:
                            transform.Translate((float)(height - bottom), (float)left);
                            transform.Rotate(90);
                            break;
                        case ImageGear.Core.ImGearRotationValues.Right:
                            transform.Translate((float)bottom, (float)(width - left));
                            transform.Rotate(-90);
                            break;
                        case ImageGear.Core.ImGearRotationValues.Upsidedown:
                            transform.Translate((float)(width - left), (float)(height - bottom));
                            transform.Rotate(180);
                            break;
                        }
                        transform.Translate((float)(-left), (float)(-bottom));
                        // Elements 0–5 of the System.Drawing matrix are m11, m12, m21, m22, dx and
                        // dy, copied into A, B, C, D, H and V.
                        matrix.A = ImGearPDF.DoubleToFixed((double)transform.Elements[0]);
                        matrix.B = ImGearPDF.DoubleToFixed((double)transform.Elements[1]);
                        matrix.C = ImGearPDF.DoubleToFixed((double)transform.Elements[2]);
                        matrix.D = ImGearPDF.DoubleToFixed((double)transform.Elements[3]);
                        matrix.H = ImGearPDF.DoubleToFixed((double)transform.Elements[4]);
                        matrix.V = ImGearPDF.DoubleToFixed((double)transform.Elements[5]);
                        form.SetMatrix(matrix);
                        content.AddElement((int)ImGearPDEInsertElement.AfterLast, form);
                    }
                }
                // Writes the edited content back to the page. Releasing the content afterwards is
                // needed before fonts are embedded into the document.
                pdfPage.SetContent();
            }
            pdfPage.ReleaseContent();
            foreach (ImGearPDEFont usedFont in usedFonts)
            {
                EmbedFont(usedFont, document, createFlags);
            }
            usedFonts.Clear();
        }
        finally {
            // targetContent is only disposed when it was created for rotation; otherwise it is the
            // page's own content, released by the using block.
            if (rotated && targetContent != null) {
                targetContent.Dispose();
                targetContent = null;
            }
            if (zoneContent != null) {
                zoneContent.Dispose();
                zoneContent = null;
            }
            if (serifFont != null) {
                serifFont.Dispose();
                serifFont = null;
            }
            if (sansFont != null) {
                sansFont.Dispose();
                sansFont = null;
            }
            if (courierFont != null) {
                courierFont.Dispose();
                courierFont = null;
            }
            if (zoneElement != null) {
                zoneElement.Dispose();
                zoneElement = null;
            }
            if (documentElement != null) {
                documentElement.Dispose();
                documentElement = null;
            }
            if (structTreeRoot != null) {
                structTreeRoot.Dispose();
                structTreeRoot = null;
            }
            // Only a page created by this call is disposed; a page passed in stays with the
            // caller.
            if (pdfPage != null && ownsPage) {
                pdfPage.Dispose();
                pdfPage = null;
            }
        }
    }
}


}
