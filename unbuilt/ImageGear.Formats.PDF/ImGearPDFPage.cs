/*
 * Exposes one native PDF page (m_pdfPage) as a vector page and keeps an RGB DIB sized to the
 * page's media box at 72 DPI, one pixel per point. The constructors either create a page and
 * register it in the document, or wrap an existing page and turn its media box to match the page
 * rotation. The rendering, rasterizing, cropping and rotating hooks pass work to the native page
 * and, where the geometry changes, replace the DIB with one of the new size. Page content is
 * edited by calling GetContent, then SetContent or ReleaseContent. AddImage uses the static
 * helpers to turn a raster page into image data, a color space, a placement matrix, filters and an
 * optional soft mask.
 */
#pragma warning disable 1591
using System;
using A;
using ImageGear.Core;
using ImageGear.Formats.PDF.ToSVG;

namespace ImageGear.Formats.PDF 
{

/// <summary>
/// The page owns m_pdfPage. Dispose() disposes it, while the finalizer only drops the reference.
/// </summary>
public sealed class ImGearPDFPage : ImGearVectorPage, ICloneable, IDisposable
{
    #region Constructors and destructor

    /// <summary>
    /// Creates a new native page at pageNum in doc, sizes the DIB from mediaBox and inserts this
    /// wrapper into the document's page array at the index the native page reports (BAB).
    /// </summary>
    internal ImGearPDFPage(ImGearPDFDocument doc, int pageNum, ImGearPDFFixedRect mediaBox )
    {
        this.m_pdfPage = SPC.SE(doc.PDFDoc, pageNum, mediaBox);
        // Abs makes the size independent of edge order. A box with Top 792 and Bottom 0 gives
        // Bottom - Top = -792, so h is 792.
        int w = Math.Abs(ImGearPDF.FixedRoundToInt(mediaBox.Right - mediaBox.Left));
        int h = Math.Abs(ImGearPDF.FixedRoundToInt(mediaBox.Bottom - mediaBox.Top));
        int[] chDepths = { 8, 8, 8 };

        // Three 8-bit channels give a 24-bit RGB DIB of w by h pixels.
        this.DIB = ImGearDIB.M(w, h, new ImGearColorSpace(ImGearColorSpaceIDs.RGB), chDepths);

        // Storing 72/1 DPI makes one DIB pixel equal one PDF point, which the cropping and
        // rasterizing code relies on when it treats DIB sizes as media-box units.
        this.DIB.ImageResolution.Units = ImGearResolutionUnits.Dots_per_Inch;
        this.DIB.ImageResolution.XNumerator = 72;
        this.DIB.ImageResolution.XDenominator = 1;
        this.DIB.ImageResolution.YNumerator = 72;
        this.DIB.ImageResolution.YDenominator = 1;

        ((ImGearPDFDocumentPageArray)doc.Pages).Insert(this.PDFPage.BAB, this);
        // The count is raised only after the insert succeeds, so a failed insert leaves
        // ActualCount unchanged.
        doc.ActualCount++;

        this.Metadata.Format = ImGearMetadataFormats.Pdf;
        // The PDF metadata format is used both as the tree format and, cast to int, as its
        // identifier.
        this.Metadata.Child = new ImGearMetadataTree(ImGearMetadataFormats.Pdf, (int)ImGearMetadataFormats.Pdf);
    }

    /// <summary>
    /// Wraps an existing native page without adding it to any document page array or count; the
    /// caller chooses the metadata format.
    /// </summary>
    internal ImGearPDFPage(SPC pdfPage, ImGearMetadataFormats format)
    {
        this.m_pdfPage = pdfPage;

        ImGearPDFFixedRect mediaBox = m_pdfPage.IAB;
        // The width and height passed here stay in fixed units and are not rounded, because
        // NormalizeMediaBox subtracts media-box edges from them in those same units.
        mediaBox = NormalizeMediaBox(mediaBox, m_pdfPage.FAB, Math.Abs(mediaBox.Right - mediaBox.Left),
                                        Math.Abs(mediaBox.Bottom - mediaBox.Top));

        // The size comes from the rotation-normalized box, so a page rotated by 90 or 270 gets a
        // DIB with width and height swapped.
        int w = Math.Abs(ImGearPDF.FixedRoundToInt(mediaBox.Right - mediaBox.Left));
        int h = Math.Abs(ImGearPDF.FixedRoundToInt(mediaBox.Bottom - mediaBox.Top));
        int[] chDepths = { 8, 8, 8 };

        this.DIB = ImGearDIB.M(w, h,
            new ImGearColorSpace(ImGearColorSpaceIDs.RGB), chDepths);

        this.DIB.ImageResolution.Units = ImGearResolutionUnits.Dots_per_Inch;
        this.DIB.ImageResolution.XNumerator = 72;
        this.DIB.ImageResolution.XDenominator = 1;
        this.DIB.ImageResolution.YNumerator = 72;
        this.DIB.ImageResolution.YDenominator = 1;

        this.Metadata.Format = format;
        this.Metadata.Child = new ImGearMetadataTree(format, (int)format);
    }

    /// <summary>
    /// The finalizer passes false, so it never disposes the native page object; it only clears the
    /// reference.
    /// </summary>
    ~ImGearPDFPage()
    {
        Dispose(false); 
    }

    #endregion

#pragma warning restore 1591

    #region Private fields and constants
    
    private enum OP { ADD, EDIT };

    private SPC m_pdfPage;
    /// <summary>
    /// Set by the first Dispose call, so any later call does nothing.
    /// </summary>
    private bool m_bDisposed = false;
    const int m_iResolutionForVectorPages = 72;

    #endregion

#pragma warning disable 1591

    #region Internal methods and properties

    /// <summary>
    /// Fixed-point value of 1: 65536 is 2^16, so fixed values carry 16 fractional bits.
    /// </summary>
    internal const int ONE_FIXED = 65536;

    internal override FEB Platform { get { return FEB.SE; } }

    /// <summary>
    /// The setter swaps the native page without disposing the old one, so the caller takes over its
    /// lifetime.
    /// </summary>
    internal SPC PDFPage { get { return this.m_pdfPage; } set { this.m_pdfPage = value; } }

    public ImGearRotationValues Rotation
    {
        // Maps the rotation in degrees to an index by integer division: 0, 90, 180 and 270 become
        // 0, 1, 2 and 3.
        get { return (ImGearRotationValues)((uint)m_pdfPage.FAB / 90); }
    }

    /// <summary>
    /// Reads and writes the native box IAB, which the constructors use as the media box.
    /// </summary>
    internal ImGearRectangle MediaBox
    {
        // Each fixed edge is rounded to whole points on its own, so a fractional box loses its
        // fractions.
        get
        {
            ImGearPDFFixedRect bbox = m_pdfPage.IAB;
            var mediaBox = new ImGearRectangle();
            {
                mediaBox.Left = ImGearPDF.FixedRoundToInt(bbox.Left);
                mediaBox.Top = ImGearPDF.FixedRoundToInt(bbox.Top);
                mediaBox.Right = ImGearPDF.FixedRoundToInt(bbox.Right);
                mediaBox.Bottom = ImGearPDF.FixedRoundToInt(bbox.Bottom);
            }
            return mediaBox;
        }
        // Converts whole-point edges back to fixed. Reading and then writing this property
        // therefore rounds the native box to whole points.
        set
        {
            ImGearPDFFixedRect bbox = new ImGearPDFFixedRect();

            bbox.Left = ImGearPDF.IntToFixed(value.Left);
            bbox.Top = ImGearPDF.IntToFixed(value.Top);
            bbox.Right = ImGearPDF.IntToFixed(value.Right);
            bbox.Bottom = ImGearPDF.IntToFixed(value.Bottom);
            m_pdfPage.IAB = bbox;
        }
    }

    /// <summary>
    /// Exports this page as SVG when the target format is SVG and the stream is a FileStream. In
    /// any other case it returns false without touching the stream, so the caller can take another
    /// save path.
    /// </summary>
    internal override bool TrySave(ImGearSavingIoBase saveIO, int fileIndex, int pageIndex, int saveAs)
    {
        if (saveAs != (int)ImGearSavingFormats.SVG || !(saveIO.Stream is System.IO.FileStream))
        {
            return false;
        }

        try
        {
            YPC exporter = new YPC();

            ITC svgExportOptions = new ITC();

            // The SVG options are always read from the PDF filter's parameters, whatever format
            // the page came from.
            ImGearFormatParameters parameters =
                ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters;

            // Each value is cast straight to the option type, so the parameter must already hold
            // that type or the cast throws, which the general catch turns into a write failure.
            svgExportOptions.BackgroundColor = (ImGearRGBQuad)parameters.GetByName("SVG - Transparent Background").Value;
            svgExportOptions.GradientQuality = (int)parameters.GetByName("SVG - Gradient quality").Value;
            svgExportOptions.AnnotationFeatures = (ImGearPDFToSVGAnnotationFeatures)parameters.GetByName("SVG - Annotations").Value;
            svgExportOptions.AcroformFeatures = (ImGearPDFToSVGAcroformFeatures)parameters.GetByName("SVG - Acroform").Value;

            bool retVal = exporter.O(this, saveIO.Stream as System.IO.FileStream, svgExportOptions);

        }
        catch (ImGearException ex)
        {
            // ImGearException errors reach the caller with their own error code instead of being
            // replaced by the generic write failure below.
            throw ex;
        }
        catch
        {
            // Any other exception is reported as FileWriteFailure with the context "SVG image
            // export".
            ImGearException.ThrowError(ImGearErrorCodes.FileWriteFailure, "SVG image export");
        }
        return true;
    }
    #endregion

#pragma warning restore 1591
    #region Public methods and properties

    /// <summary>
    /// Gets the rectangle of the page's media box.
    /// </summary>
    public ImGearRectangle CropRectangle
    {
        // Rounds each edge of IAB, the same native box that MediaBox reads and writes, so both
        // properties return equal rectangles.
        get
        {
            ImGearPDFFixedRect bbox;

            bbox = m_pdfPage.IAB;
            var cropBox = new ImGearRectangle();
            {
                cropBox.Left = ImGearPDF.FixedRoundToInt(bbox.Left);
                cropBox.Top = ImGearPDF.FixedRoundToInt(bbox.Top);
                cropBox.Right = ImGearPDF.FixedRoundToInt(bbox.Right);
                cropBox.Bottom = ImGearPDF.FixedRoundToInt(bbox.Bottom);
            }
            return cropBox;
        }
    }

    internal ImGearRectangle TrimBox
    {
        get
        {
            // Unlike the other box properties, this one reads the native box LAB; each edge is
            // rounded to whole points the same way.
            ImGearPDFFixedRect bbox = m_pdfPage.LAB;
            ImGearRectangle trim_box = new ImGearRectangle();

            trim_box.Left = ImGearPDF.FixedRoundToInt(bbox.Left);
            trim_box.Top = ImGearPDF.FixedRoundToInt(bbox.Top);
            trim_box.Right = ImGearPDF.FixedRoundToInt(bbox.Right);
            trim_box.Bottom = ImGearPDF.FixedRoundToInt(bbox.Bottom);
            return trim_box;
        }
    }

    /// <summary>
    /// Returns null, so callers get no separate raster page for a PDF page.
    /// </summary>
    internal override ImGearVectorPage RasterPage { get { return null; } }

    /// <summary>
    /// Dispose of this object.
    /// </summary>
    public void Dispose() 
    {
        // SuppressFinalize stops the finalizer from running Dispose(false) later, once the native
        // page has been released here.
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// When disposing is false the native page is not disposed, only dereferenced. The flag is set
    /// after the block, so a second call is a no-op.
    /// </summary>
    void Dispose(bool disposing) 
    { 
        if (!this.m_bDisposed)
        {
            if (disposing && this.m_pdfPage != null)
                m_pdfPage.Dispose();
            m_pdfPage = null;
        }
        this.m_bDisposed = true;
    }

    /// <summary>
    /// Returns the media box as seen after the page rotation; w and h are the unrotated width and
    /// height in fixed units. For 90 degrees, a box with Left 0, Right 612, Top 792 and Bottom 0 (w
    /// 612) becomes Top 612, Left 0, Bottom 0, Right 792, so width and height swap.
    /// </summary>
    private ImGearPDFFixedRect NormalizeMediaBox(ImGearPDFFixedRect mediaBox, SQC rotate, int w, int h)
    {
        var mb = new ImGearPDFFixedRect();
        switch (rotate)
        {
            case SQC.ZERO:
                mb.Top = mediaBox.Top;
                mb.Left = mediaBox.Left;
                mb.Bottom = mediaBox.Bottom;
                mb.Right = mediaBox.Right;
                break;
            // Reflects the horizontal edges against w and moves the vertical ones into the
            // horizontal slots, which turns the box by a quarter.
            case SQC.NINETY:
                mb.Top = w - mediaBox.Left;
                mb.Left = mediaBox.Bottom;
                mb.Bottom = w - mediaBox.Right;
                mb.Right = mediaBox.Top;
                break;
            // The half turn keeps the orientation of the box but reflects each pair of edges
            // against w and h.
            case SQC.ONETWENTY:
                mb.Right = w - mediaBox.Left;
                mb.Left = w - mediaBox.Right;
                mb.Top = h - mediaBox.Bottom;
                mb.Bottom = h - mediaBox.Top;
                break;
            // With the same 612 by 792 box (h 792), Right = 792 - 0 = 792, Bottom = 0, Left = 792
            // - 792 = 0 and Top = 612.
            case SQC.TWOTENTY:
                mb.Right = h - mediaBox.Bottom;
                mb.Bottom = mediaBox.Left;
                mb.Left = h - mediaBox.Top;
                mb.Top = mediaBox.Right;
                break;
        }
        // Any rotation value other than the four cases returns the rectangle as it was
        // constructed.
        return mb;
    }

    /// <summary>
    /// Renders the whole page into DIB vo at the size of rcDst. It picks one of three buffers: a
    /// scratch byte buffer for an NBB DIB, a scratch buffer when the row strides differ, or the
    /// DIB's own image otherwise. After rendering it copies the scratch data back into the DIB.
    /// </summary>
    private void ReadVectorFromPdf(ImGearDIB vo, IImGearRectangle rcDst,
                                    ImGearOrientationModes um, ImGearPDFSmoothFlags smoothOptions)
    {
        // The source rectangle starts at the origin and has the destination's size, so the page is
        // scaled into the whole target.
        ImGearRectangle rcSrc = new ImGearRectangle(0, 0, rcDst.Width, rcDst.Height);

        ImGearArrayRef pageImage;
        // In a 64-bit process bytesPerRow is 64-bit aligned, while the native side uses 32-bit
        // alignment. A 9-pixel, 24-bit row is 28 bytes on the native side and 32 here.
        int bytesPerRow = GetBytesPerRow(vo.Width, vo.BitDepth);
        int bytesPerRowOnPdfSide = GetBytesPerRowOnPdfSide(vo.Width, vo.BitDepth);
        if (vo is NBB)
        {
            // An NBB DIB keeps its rows in ImageRLE, so the rendering goes into a plain buffer and
            // is converted row by row afterwards.
            int imageSize = bytesPerRow * vo.Height;
            pageImage = new ImGearArrayRef(new byte[imageSize]);
        }
        else if (bytesPerRow != bytesPerRowOnPdfSide)
        {
            // A stride mismatch means rendering straight into the DIB would misplace rows, so a
            // scratch buffer with the wider stride is used.
            pageImage = new ImGearArrayRef(new byte[bytesPerRow * vo.Height]);
        }
        else
        {
            pageImage = vo.GetImage();
        }

        // Rendering uses bytesPerRow as the row stride, and the copy-back loops below read the
        // buffer with that same stride.
        m_pdfPage.IFB(smoothOptions, (uint)vo.BitDepth, rcSrc,
                      um, (byte[])pageImage.Content, pageImage.Content.Length,
                      bytesPerRow);

        if (vo is NBB)
        {
            NBB nbbVo = (NBB)vo;
            byte[] aRow = new byte[bytesPerRow];
            // One row histogram buffer is reused for every row, sized by the DIB width.
            int[] packedRowData = ImGearOneBitRLEByteArrayOperations.ConstructRowHistogram(nbbVo.Width);
            for (int i = 0; i < nbbVo.Height; i++)
            {
                // Each iteration takes one packed row at offset i * bytesPerRow, builds its
                // histogram and stores the compacted RLE data as row i.
                Array.Copy((byte[])pageImage.Content, i * bytesPerRow, aRow, 0, bytesPerRow);
                ImGearOneBitRLEByteArrayOperations.ConstructOneBitByteArrayRowHistogram(aRow, 0, packedRowData, nbbVo.Width);
                nbbVo.ImageRLE[i] = ImGearOneBitRLEByteArrayOperations.QueryCompactedOneBitByteArrayRLEData(packedRowData);
            }
        }
        else if (bytesPerRow != bytesPerRowOnPdfSide)
        {
            OBB obbVo = vo as OBB;
            for (int i = 0; i < obbVo.Height; i++)
            {
                ImGearArrayRef raster = obbVo.GetRaster(i);
                // Only bytesPerRowOnPdfSide bytes are copied per row. In 64-bit mode that is never
                // more than bytesPerRow, so the extra alignment padding in the scratch buffer is
                // dropped.
                Array.Copy((byte[])pageImage.Content, i * bytesPerRow, raster.Content, raster.Offset, bytesPerRowOnPdfSide);
            }
        }
    }

    /// <summary>
    /// Maps a rectangle in inclusive pixel coordinates to its position after a rotation of a w by h
    /// area; the +1 keeps the inclusive edges. For 90 degrees with h 100, Left 10, Top 20, Right
    /// 30, Bottom 40 becomes Top 10, Left 61, Bottom 30, Right 81.
    /// </summary>
    private ImGearRectangle RotateRect(IImGearRectangle rect, SQC rotate, int w, int h)
    {
        var newRect = (ImGearRectangle)rect;
        switch (rotate)
        {
            case SQC.ZERO:
                break;
            case SQC.NINETY:
                newRect.Top = rect.Left;
                newRect.Left = h - rect.Bottom + 1;
                newRect.Bottom = rect.Right;
                newRect.Right = h - rect.Top + 1;
                break;
            case SQC.ONETWENTY:
                newRect.Right = w - rect.Left + 1;
                newRect.Left = w - rect.Right + 1;
                newRect.Top = h - rect.Bottom + 1;
                newRect.Bottom = h - rect.Top + 1;
                break;
            case SQC.TWOTENTY:
                newRect.Right = rect.Bottom;
                newRect.Bottom = w - rect.Left + 1;
                newRect.Left = rect.Top;
                newRect.Top = w - rect.Right + 1;
                break;
        }
        return newRect;
    }

    /// <summary>
    /// Turns a crop rectangle in DIB pixels into a media-box rectangle in points by moving each
    /// media-box edge inward by the rectangle's distance from the matching DIB edge.
    /// </summary>
    private ImGearRectangle ConvertRectFromIG2PDF(IImGearRectangle rect)
    {
        ImGearRectangle MediaBox = this.MediaBox;

        SQC rotation = m_pdfPage.FAB;

        switch (rotation)
        {
            // Unrotated example with a 612 by 792 DIB and box (0, 792, 612, 0): the rectangle Left
            // 10, Top 20, Right 599, Bottom 779 gives Left 10, Right 600, Top 772, Bottom 12,
            // which is 590 by 760 points, the same as the inclusive pixel size.
            case SQC.ZERO:
                MediaBox.Left = MediaBox.Left + rect.Left;
                MediaBox.Right = MediaBox.Right - (this.DIB.Width - rect.Right - 1);
                MediaBox.Top = MediaBox.Top - rect.Top;
                MediaBox.Bottom = MediaBox.Bottom + (this.DIB.Height - rect.Bottom - 1);
                break;
            // In the rotated cases the DIB width and height swap roles for the left/right and
            // top/bottom edges, and fixed one- or two-unit offsets are applied to some edges.
            case SQC.NINETY:
                RotateRect(rect, SQC.TWOTENTY, this.DIB.Width, this.DIB.Height);
                MediaBox.Left = MediaBox.Left + rect.Left;
                MediaBox.Right = MediaBox.Right - (this.DIB.Height - rect.Right - 1);
                MediaBox.Top = MediaBox.Top - (rect.Top - 2);
                MediaBox.Bottom = MediaBox.Bottom + (this.DIB.Width - rect.Bottom + 1);
                break;
            case SQC.ONETWENTY:
                RotateRect(rect, SQC.ONETWENTY, this.DIB.Width, this.DIB.Height);
                MediaBox.Left = MediaBox.Left + rect.Left;
                MediaBox.Right = MediaBox.Right - (this.DIB.Width - rect.Right + 1);
                MediaBox.Top = MediaBox.Top - rect.Top;
                MediaBox.Bottom = MediaBox.Bottom + (this.DIB.Height - rect.Bottom + 1);
                break;
            case SQC.TWOTENTY:
                RotateRect(rect, SQC.NINETY, this.DIB.Width, this.DIB.Height);
                MediaBox.Left = MediaBox.Left + (rect.Left - 2);
                MediaBox.Right = MediaBox.Right - (this.DIB.Height - rect.Right + 1);
                MediaBox.Top = MediaBox.Top - rect.Top;
                MediaBox.Bottom = MediaBox.Bottom + (this.DIB.Width - rect.Bottom - 1);
                break;
        }
        return MediaBox;
    }

    /// <summary>
    /// Crops the page: writes the converted rectangle to the native media box, then builds a DIB
    /// sized to the rectangle in display orientation.
    /// </summary>
    internal override void CroppingHook(ImGearVectorPage.CroppingHookInfo info)
    {
        SQC rotation = m_pdfPage.FAB;
        ImGearRectangle MediaBox = this.ConvertRectFromIG2PDF(info.Rect);
        // Assigning MediaBox converts the edges to fixed on the native page before the DIB is
        // resized, so later renders use the cropped box.
        this.MediaBox = MediaBox;
        // Rotating by the page rotation swaps width and height for 90 and 270 degrees, so the new
        // DIB matches the displayed orientation.
        MediaBox = RotateRect(MediaBox, rotation, Math.Abs(MediaBox.Right - MediaBox.Left),
                Math.Abs(MediaBox.Top - MediaBox.Bottom));
        ImGearDIB newDIB = ImGearDIB.M(Math.Abs(MediaBox.Right - MediaBox.Left),
            Math.Abs(MediaBox.Top - MediaBox.Bottom),
            this.DIB.ColorSpace, this.DIB.ChannelDepths);

        // The new DIB gets the old color space and channel depths; both DIBs are passed to
        // ImGearDIB.N before this.DIB is replaced.
        ImGearDIB.N(newDIB, this.DIB);
        this.DIB = newDIB;
    }

    /// <summary>
    /// Draws the page for display. Annotation export and page display mode come from the PDF
    /// filter's settings, while smoothing comes from the filter of the format the page reports
    /// (CAB.BV). The draw uses the vector path when a vector view is given and the buffer path
    /// otherwise.
    /// </summary>
    internal override void RenderingHook(ImGearVectorPage.RenderingHookInfo info)
    {
        ImGearFormatParameters options = ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters;

        bool exportAnnotsForm = (bool)options.GetByName("Rasterizing or printing - Export annotations").Value;
        ImGearPDFPageDrawMode drawMode = (ImGearPDFPageDrawMode)
            options.GetByName("Rasterizing or printing - Page display mode").Value;
        uint diff = 720;

        // The buffer is taken before the try block so the finally block always returns it,
        // including when nothing is drawn.
        IntPtr buffer = info.State.GetBuffer();
        IntPtr hImGearVectorRendering = info.DC;

        try
        {
            // After disposal m_pdfPage is null, and the hook then draws nothing.
            if (m_pdfPage != null)
            {
                ImGearOrientationModes imOrientationMode = info.OrientationMode;
                ImGearPDFSmoothFlags smoothOptions = (ImGearPDFSmoothFlags)ImGearFileFormats.Filters.Get
                    (m_pdfPage.CAB.BV).Parameters.GetByName("Smoothing").Value;
                if (info.VectorView != null)
                {
                    m_pdfPage.OFB(info.DstX, info.DstY, (uint)imOrientationMode, hImGearVectorRendering,
                        info.VectorView, info.View, 0,
                        info.RedAdd, info.GreenAdd, info.BlueAdd,
                        exportAnnotsForm, drawMode, diff);
                }
                else
                {
                    m_pdfPage.MFB(info.DstX, info.DstY, (uint)imOrientationMode, hImGearVectorRendering, buffer,
                        0, info.RedAdd, info.GreenAdd, info.BlueAdd,
                        exportAnnotsForm, drawMode, diff,
                        smoothOptions);
                }
            }
        }
        catch (ImGearException ex)
        {
            ImGearWarning.D(ex.ErrorCode, ex.Message);
        }
        finally
        {
            info.State.ReleaseBuffer(buffer);
        }
    }

    /// <summary>
    /// Row size in bytes aligned to 32 bits; depths from 9 to 15 count as 16. A 9-pixel, 24-bit row
    /// is 216 bits, which rounds to 224 bits, or 28 bytes.
    /// </summary>
    private int GetBytesPerRowOnPdfSide(int width, int bitDepth)
    {
        if (bitDepth > 8 && bitDepth < 16)
        {
            bitDepth = 16;
        }
        return (width * bitDepth + 31 & ~31) >> 3;
    }

    /// <summary>
    /// Same as the function above but aligned to 64 bits: 216 bits round to 256, or 32 bytes.
    /// </summary>
    private int GetBytesPerRowOnIgSide(int width, int bitDepth)
    {
        if (bitDepth > 8)
        {
            if (bitDepth < 16)
            {
                bitDepth = 16;
            }
        }
        return (width * bitDepth + 63 & ~63) >> 3;
    }

    /// <summary>
    /// An IntPtr is 8 bytes only in a 64-bit process.
    /// </summary>
    private bool Is64Mode()
    {
        return IntPtr.Size == 8;
    }

    /// <summary>
    /// Chooses the alignment by process bitness: 64-bit alignment in a 64-bit process, 32-bit
    /// otherwise.
    /// </summary>
    private int GetBytesPerRow(int width, int bitDepth)
    {
        if (Is64Mode())
        {
            return GetBytesPerRowOnIgSide(width, bitDepth);
        }
        else
        {
            return GetBytesPerRowOnPdfSide(width, bitDepth);
        }
    }

    /// <summary>
    /// Grows width until both alignments give the same stride. A 9-pixel, 24-bit row gives 28
    /// against 32, so it steps to 10, where both are 32. In a 32-bit process width is returned
    /// unchanged.
    /// </summary>
    private int CalculateActualWidth(int width, int bitDepth)
    {
        if (Is64Mode())
        {
            while (GetBytesPerRowOnIgSide(width, bitDepth) != GetBytesPerRowOnPdfSide(width, bitDepth))
            {
                ++width;
            }
        }
        return width;
    }

    /// <summary>
    /// Rasterizes the whole page at the given depth and resolution. Only depths 1, 8, 24 and 32 are
    /// accepted. The output size is the DIB size scaled by resolution / ImGearPDF.DPI.
    /// </summary>
    private ImGearRasterPage RasterizeMainPart(int bitDepth, int resolutionX, int resolutionY)
    {
        ImGearPDFSmoothFlags smoothOptions = (ImGearPDFSmoothFlags)ImGearFileFormats.Filters.Get
            (m_pdfPage.CAB.BV).Parameters.GetByName("Smoothing").Value;

        ImGearRGBQuad[] imagePal = null;
        int[] chDepths = null;
        ImGearColorSpaceIDs csType = ImGearColorSpaceIDs.RGB;
        switch (bitDepth)
        {
            // A 1-bit page gets a two-entry palette: index 0 is black and index 1 is (255, 255,
            // 255).
            case 1:
                chDepths = new int[] { 1 };
                csType = ImGearColorSpaceIDs.BlackIs0;
                imagePal = new ImGearRGBQuad[2];
                for (int i = 0; i < imagePal.Length; i++)
                {
                    imagePal[i].Red = (byte)(i * 0xFF);
                    imagePal[i].Green = (byte)(i * 0xFF);
                    imagePal[i].Blue = (byte)(i * 0xFF);
                }
                break;
            // An 8-bit page gets a gray ramp in which each index i maps to (i, i, i).
            case 8:
                chDepths = new int[] { 8 };
                csType = ImGearColorSpaceIDs.BlackIs0;
                imagePal = new ImGearRGBQuad[256];
                for (int i = 0; i < imagePal.Length; i++)
                {
                    imagePal[i].Red = (byte)i;
                    imagePal[i].Green = (byte)i;
                    imagePal[i].Blue = (byte)i;
                }
                break;
            case 24:
                chDepths = new int[] { 8, 8, 8 };
                csType = ImGearColorSpaceIDs.RGB;
                break;
            // 32 bits means RGB plus an opacity channel, with no palette.
            case 32:
                chDepths = new int[] { 8, 8, 8, 8 };
                csType = ImGearColorSpaceIDs.RGB_and_Opacity;
                break;
            // Any other depth throws, so the size and buffer code below only sees the four
            // supported depths.
            default:
                ImGearException.ThrowError(ImGearErrorCodes.BitDepthNotSupported);
                break;
        }

        // Integer division truncates. With a DIB width of 612, 300 DPI and a DPI of 72, the width
        // is 183600 / 72 = 2550.
        int width = this.DIB.Width * resolutionX / ImGearPDF.DPI;
        int height = this.DIB.Height * resolutionY / ImGearPDF.DPI;

        ImGearRasterPage rasterPage = new ImGearRasterPage(width, height, new ImGearColorSpace(csType), chDepths, true);

        // For 24 and 32 bits imagePal stays null, so the raster page has no palette.
        rasterPage.DIB.Palette = imagePal;

        rasterPage.DIB.ImageResolution = new ImGearResolution(resolutionX, 1, resolutionY, 1, ImGearResolutionUnits.Dots_per_Inch);

        ImGearRectangle dstRect = new ImGearRectangle(rasterPage.DIB.Width, rasterPage.DIB.Height);

        // The destination covers the whole new raster, so the entire page is scaled into it, top
        // row first.
        this.ReadVectorFromPdf(rasterPage.DIB, dstRect, ImGearOrientationModes.TopLeft, smoothOptions);

        // The metadata tree is cloned, so the raster page can change its metadata without
        // affecting this page.
        rasterPage.Metadata.Child = this.Metadata.Child.Clone();

        return rasterPage;
    }

    /// <summary>
    /// Render image to ImGearRasterPage.
    /// </summary>
    /// <returns></returns>
    public override ImGearRasterPage Rasterize()
    {
        ImGearFormatParameters options =
            ImGearFileFormats.Filters.Get(m_pdfPage.CAB.BV).Parameters;

        int bitDepth = (int)options.GetByName("Rasterizing - Bit Depth").Value;
        int resolutionX = (int)options.GetByName("Rasterizing - Resolution X").Value;
        int resolutionY = (int)options.GetByName("Rasterizing - Resolution Y").Value;

        return this.RasterizeMainPart(bitDepth, resolutionX, resolutionY);
    }

    /// <summary>
    /// Render image to ImGearRasterPage.
    /// </summary>
    public override ImGearRasterPage Rasterize(int bitDepth, int resolutionX, int resolutionY)
    {
        return this.RasterizeMainPart(bitDepth, resolutionX, resolutionY);
    }

    /// <summary>
    /// Render partial image to ImGearRasterPage.
    /// </summary>
    /// <param name="location"> The coordinates of the upper left corner of the rectangle to be rasterized expressed in inches. </param>
    /// <param name="size">The size of the rectangle to be rasterized expressed in inches.</param>
    public ImGearRasterPage Rasterize(ImGearDoublePoint location, ImGearSize size, int bitDepth, double resolutionX, double resolutionY)
    {
        if (size.cX <= 0 || size.cY <= 0)
        {
            ImGearException.ThrowError(ImGearErrorCodes.ValueOutOfRange, "width or height");
        }

        if (resolutionX <= 0 || resolutionY <= 0)
        {
            ImGearException.ThrowError(ImGearErrorCodes.ValueOutOfRange, "resolutionX or resolutionY");
        }

        ImGearRGBQuad[] imagePal = null;
        int[] chDepths = null;
        ImGearColorSpaceIDs csType = ImGearColorSpaceIDs.RGB;
        switch (bitDepth)
        {
            case 1:
                chDepths = new int[] { 1 };
                csType = ImGearColorSpaceIDs.BlackIs0;
                imagePal = new ImGearRGBQuad[2];
                for (int i = 0; i < imagePal.Length; i++)
                {
                    imagePal[i].Red = (byte)(i * 0xFF);
                    imagePal[i].Green = (byte)(i * 0xFF);
                    imagePal[i].Blue = (byte)(i * 0xFF);
                }
                break;
            case 8:
                chDepths = new int[] { 8 };
                csType = ImGearColorSpaceIDs.BlackIs0;
                imagePal = new ImGearRGBQuad[256];
                for (int i = 0; i < imagePal.Length; i++)
                {
                    imagePal[i].Red = (byte)i;
                    imagePal[i].Green = (byte)i;
                    imagePal[i].Blue = (byte)i;
                }
                break;
            case 24:
                chDepths = new int[] { 8, 8, 8 };
                csType = ImGearColorSpaceIDs.RGB;
                break;
            case 32:
                chDepths = new int[] { 8, 8, 8, 8 };
                csType = ImGearColorSpaceIDs.RGB_and_Opacity;
                break;
            default:
                ImGearException.ThrowError(ImGearErrorCodes.BitDepthNotSupported);
                break;
        }

        // Scale factors relative to ImGearPDF.DPI are passed to the native renderer, which maps
        // the source area onto the raster.
        double xScaleFactor = resolutionX / ImGearPDF.DPI;
        double yScaleFactor = resolutionY / ImGearPDF.DPI;

        ImGearDoubleRectangle srcRect = new ImGearDoubleRectangle();
        srcRect.Left = location.X;
        srcRect.Right = location.X + size.cX;
        srcRect.Top = location.Y;
        srcRect.Bottom = location.Y + size.cY;
        ImGearRasterPage rasterPage = new ImGearRasterPage(size.cX, size.cY, new ImGearColorSpace(csType), chDepths, true);

        rasterPage.DIB.Palette = imagePal;

        // Non-integer resolutions are stored as fractions. 150.5 DPI gives a denominator of 10, so
        // the resolution becomes 1505/10.
        int fixedResolutionX = CalcResolution(resolutionX);
        int fixedResolutionY = CalcResolution(resolutionY);
        rasterPage.DIB.ImageResolution = new ImGearResolution((int)(resolutionX * fixedResolutionX),
            fixedResolutionX, (int)(resolutionY * fixedResolutionY), fixedResolutionY, ImGearResolutionUnits.Dots_per_Inch);

        ReadVectorFromPageArea(rasterPage.DIB, srcRect, xScaleFactor, yScaleFactor);

        rasterPage.Metadata.Child = this.Metadata.Child.Clone();

        return rasterPage;
    }

    /// <summary>
    /// Returns the smallest power of ten, up to 10^19, that makes value a whole number within
    /// 0.0001. For 300 that is 1; for 72.25 it is 100. If none is found, UnsupportedResolution is
    /// thrown.
    /// </summary>
    private int CalcResolution(double value)
    {
        double mult = 1;
        int maxDigits = 20;
        double eps = 0.0001;
        for (int i = 0; i < maxDigits; i++)
        {
            if (value * mult - Math.Floor(value * mult) < eps)
            {
                return (int)mult;
            }
            mult *= 10;
        }
        ImGearException.ThrowError(ImGearErrorCodes.UnsupportedResolution,
            "Unsupported to create image with resolution",
            13,
            (int)value);
        return 0;
    }

    /// <summary>
    /// Renders a rectangle of the page, in inches, into dib at the given scale. It uses a scratch
    /// buffer for NBB DIBs and writes straight into the DIB image otherwise.
    /// </summary>
    private void ReadVectorFromPageArea(ImGearDIB dib, ImGearDoubleRectangle srcRect,
                                        double xScaleFactor, double yScaleFactor)
    {
        ImGearPDFSmoothFlags smoothOptions = (ImGearPDFSmoothFlags)
            ImGearFileFormats.Filters.Get(m_pdfPage.CAB.BV).Parameters.GetByName("Smoothing").Value;

        ImGearArrayRef pageImage;
        if (dib is NBB)
        {
            // The scratch buffer uses the GetBytesPerRow stride, and the RLE loop below reads it
            // back with the same stride.
            int imageSize = this.GetBytesPerRow(dib.Width, dib.BitDepth) * dib.Height;
            pageImage = new ImGearArrayRef(new byte[imageSize]);
        }
        else
        {
            pageImage = dib.GetImage();
        }

        // Unlike ReadVectorFromPdf, this path has no scratch buffer for a stride mismatch in
        // non-NBB DIBs; the native call writes into the DIB's own image.
        m_pdfPage.KFB(smoothOptions, (uint)dib.BitDepth, srcRect, (byte[])pageImage.Content,
            pageImage.Content.Length, xScaleFactor, yScaleFactor);

        if (dib is NBB)
        {
            NBB nbbVo = (NBB)dib;
            int bytesPerRowOnPdfSide = GetBytesPerRow(nbbVo.Width, nbbVo.BitDepth);
            byte[] aRow = new byte[bytesPerRowOnPdfSide];
            int[] packedRowData = ImGearOneBitRLEByteArrayOperations.ConstructRowHistogram(nbbVo.Width);
            for (int i = 0; i < nbbVo.Height; i++)
            {
                Array.Copy((byte[])pageImage.Content, i * bytesPerRowOnPdfSide, aRow, 0, bytesPerRowOnPdfSide);
                ImGearOneBitRLEByteArrayOperations.ConstructOneBitByteArrayRowHistogram(aRow, 0, packedRowData, nbbVo.Width);
                nbbVo.ImageRLE[i] = ImGearOneBitRLEByteArrayOperations.QueryCompactedOneBitByteArrayRLEData(packedRowData);
            }
        }
    }

    /// <summary>
    /// Uses the PDF filter's "Rasterizing or printing" settings, whatever format the page came
    /// from.
    /// </summary>
    internal override ImGearRasterPage RasterizeList()
    {
        ImGearFormatParameters options =
            ImGearFileFormats.Filters.Get(ImGearFormats.PDF).Parameters;

        int bitDepth = (int)options.GetByName("Rasterizing or printing - Bit Depth").Value;
        int resolutionX = (int)options.GetByName("Rasterizing or printing - Resolution X").Value;
        int resolutionY = (int)options.GetByName("Rasterizing or printing - Resolution Y").Value;

        return this.RasterizeMainPart(bitDepth, resolutionX, resolutionY);
    }

    internal override ImGearRasterPage RasterizeList(int bitDepth, double resolutionX, double resolutionY)
    {
        // Multiplies the factors by ImGearPDF.DPI and adds 0.5 before truncating, so a factor of
        // 1.5 with a DPI of 72 gives 108.5, which truncates to 108.
        return this.RasterizeMainPart(bitDepth, (int)(resolutionX * ImGearPDF.DPI + 0.5), (int)(resolutionY * ImGearPDF.DPI + 0.5));
    }

    /// <summary>
    /// Rotate this PDF page.
    /// </summary>
    internal override void RotateHook(ImGearVectorPage.RotateHookInfo info)
    {
        // Adds the turn to the stored rotation and wraps once: 270 plus 180 is 450, which becomes
        // 90. A single subtraction is enough only while both values lie in the range 0 to 359.
        int deltaRotation = (int)info.Rotation;
        int initialRotation = (int)m_pdfPage.FAB;
        initialRotation += deltaRotation;

        if (initialRotation >= 360)
        {
            initialRotation -= 360;
        }

        m_pdfPage.FAB = (SQC)initialRotation;

        // Only quarter turns change the aspect ratio, so only they get a DIB with width and height
        // swapped and the UFB call; a half turn keeps the current DIB.
        if (deltaRotation == 90 || deltaRotation == 270)
        {
            ImGearDIB newDIB = ImGearDIB.M(this.DIB.Height, this.DIB.Width,
                this.DIB.ColorSpace, this.DIB.ChannelDepths);

            ImGearDIB.N(newDIB, this.DIB);
            this.DIB = newDIB;
            m_pdfPage.UFB();
        }
    }

    /// <summary>
    /// The handle comes from the native page and must go back through ReleaseNativePageHandle.
    /// </summary>
    internal override object GetNativePageHandle()
    {
        return this.PDFPage.UAB();
    }

    internal override void ReleaseNativePageHandle(object handle, object pdfDoc)
    {
        this.PDFPage.DBB(handle, pdfDoc);
    }

    /// <summary>
    /// Retrieves the page content as an ordered array of graphics objects.
    /// If the array is not needed, <see cref="ReleaseContent"/> MUST be called afterwards.
    /// If the array is changed, <see cref="SetContent"/> must be called.
    /// </summary>
    /// <returns>The content on this page.</returns>
    public ImGearPDEContent GetContent()
    {
        return this.PDFPage.WFB();
    }

    /// <summary>
    /// Replaces the contents on this page with what is in the passed object.
    /// Don't forget to call <see cref="ReleaseContent"/> if <see cref="GetContent"/> is also called.
    /// </summary>
    public bool SetContent()
    {
        return this.PDFPage.YFB();
    }

    /// <summary>
    /// Releases the page content, to be used when the content was retrieved with
    /// the <see cref="GetContent"/> method and was not changed.
    /// </summary>
    public void ReleaseContent()
    {
        this.PDFPage.AGB();
    }

    /// <summary>
    /// Implemented explicitly, so ICloneable callers get the same ImGearPage copy as the public
    /// Clone.
    /// </summary>
    object ICloneable.Clone()
    {
        return this.Clone();
    }

    /// <summary>
    /// Provides access to the underlying PDF page dictionary.
    /// </summary>
    /// <returns>The page dictionary as a <see cref="ImGearPDFBasDict"/>.</returns>
    public ImGearPDFBasDict GetDictionary()
    {
        return this.PDFPage.CGB();
    }

    /// <summary>
    /// Creates a copy of this page.
    /// </summary>
    public override ImGearPage Clone()
    {
        var doc = EPC.SE();

        // The arguments passed to ZX are this page's CAB and BAB values plus fixed values; the
        // copy is then read back as page 0 of the temporary document.
        doc.ZX(-1, this.PDFPage.CAB, this.PDFPage.BAB, 1, 0);
        var retVal = new ImGearPDFPage(doc.IX(0), this.Metadata.Format);
        retVal.DIB = this.DIB.Clone();
        doc.Dispose();

        return retVal;
    }
    /// <summary>
    /// Clears the display cache of this page.
    /// </summary>
    public void ResetDisplayCache()
    {
        this.m_pdfPage.GGB();
    }

    /// <summary>
    /// SVG is the only format this page reports it can save itself, which matches the check in
    /// TrySave.
    /// </summary>
    internal override bool SupportsFormat(ImGearSavingFormats fileFormat)
    {
        if (fileFormat == ImGearSavingFormats.SVG)
        {
            return true;
        }
        return false;
    }

    /// <overloads>
    /// <summary>
    /// Adds the specified image to the page.
    /// </summary>
    /// </overloads>
    ///
    /// <summary>
    /// Adds the specified image to the page.
    /// </summary>
    ///
    /// <param name="image">The image to add to the page.</param>
    public void AddImage(ImGearPage image)
    {
        this.AddImage(image, 1, new ImGearDoubleRectangle());
    }

    /// <summary>
    /// Adds the specified image to the page.
    /// </summary>
    ///
    /// <param name="image">The image to add to the page.</param>
    /// <param name="opacity">The opacity of the image, in the range of 0 (invisible) to 1 (visible).</param>
    public void AddImage(ImGearPage image, double opacity)
    {
        this.AddImage(image, opacity, new ImGearDoubleRectangle());
    }

    /// <summary>
    /// Adds the specified image to the page.
    /// </summary>
    ///
    /// <param name="image">The image to add to the page.</param>
    /// <param name="areaOnPage">The area, in inches, on the page where the upper-left corner of the image will begin.</param>
    public void AddImage(ImGearPage image, ImGearDoubleRectangle areaOnPage)
    {
        this.AddImage(image, 1, areaOnPage);
    }

    /// <summary>
    /// Adds the specified image to the page.
    /// </summary>
    ///
    /// <param name="image">The image to add to the page.</param>
    /// <param name="areaOnPage">The area, in inches, on the page where the upper-left corner of the image will begin.</param>
    /// <param name="opacity">The opacity of the image, in the range of 0 (invisible) to 1 (visible).</param>
    public void AddImage(ImGearPage image, double opacity, ImGearDoubleRectangle areaOnPage)
    {
        // Opacity outside 0 to 1 throws ArgumentOutOfRangeException before any content is touched.
        if (opacity < 0 || opacity > 1)
        {
            throw new ArgumentOutOfRangeException("image", "Cannot be null.");
        }

        // Accepted depths are 1 to 8, 24 and 32; 16-bit images and any other depth are refused
        // here.
        if ((image.DIB.BitDepth < 1 || image.DIB.BitDepth > 8) &&
            image.DIB.BitDepth != 24 &&
            image.DIB.BitDepth != 32)
        {
            throw new ArgumentException("Cannot add an image without an alpha channel with the bit depth greater than 8. Create a new image with ImGearDIB or use ImageGear.Recode.","bitDepth");
        }

        try
        {
            // Both the content and the new image element are disposed when the block ends, after
            // SetContent has stored the change.
            using (ImGearPDEContent content = this.GetContent())
            using (ImGearPDEImage imageElem = CreatePDEImage(this, image, opacity, areaOnPage))
            {
                // The element is added at index int.MaxValue - 1.
                content.AddElement(int.MaxValue - 1, imageElem);
                this.SetContent();
                this.ResetDisplayCache();
            }
        }
        finally
        {
            // ReleaseContent runs on success and on failure alike, so GetContent is always matched
            // by a release.
            this.ReleaseContent();
        }
    }

    #endregion
#pragma warning restore 1591

    #region Helper functions to save images to the PDF format

    /// <summary>
    /// Produces the PDF image bytes and, when needed, an 8-bit mask with one byte per pixel. A mask
    /// is made for RGBA input or whenever opacity is not 1. A 32-bit image without alpha keeps all
    /// 4 bytes per pixel, which GetColorSpace declares as CMYK.
    /// </summary>
    internal static void SetImageData(ImGearPage dstPage, double opacity, out byte[] imageData, out byte[] maskData)
    {
        bool isRGBA = dstPage.DIB.BitDepth == 32 ? dstPage.DIB.ColorSpace.ContainsAlpha : false;
        int bitDepth = isRGBA ? 24 : dstPage.DIB.BitDepth; // in PDF
        bool createAlphaChannel = isRGBA || opacity != 1;

        // Rows are packed with no padding: a 10-pixel, 1-bit row takes (10 + 7) / 8 = 2 bytes.
        int bytesPerRow = (dstPage.DIB.Width * bitDepth + 7) / 8;
        imageData = new byte[bytesPerRow * dstPage.DIB.Height];
        maskData = createAlphaChannel ? new byte[dstPage.DIB.Width * dstPage.DIB.Height] : null;

        for (int y = 0; y < dstPage.DIB.Height; ++y)
        {
            if (1 == dstPage.DIB.BitDepth)
            {
                // bits are packed into 1 byte
                for (int x = 0; x < bytesPerRow; ++x)
                {
                    // The leftmost pixel goes into the most significant bit. Positions past the
                    // image width add 0, so the last byte of a 10-pixel row holds only bits 7 and
                    // 6.
                    imageData[y * bytesPerRow + x] = (byte)(
                          ((x * 8 < dstPage.DIB.Width) ? dstPage.DIB.GetPixelCopy(x * 8, y)[0] << 7 : 0)
                        + ((x * 8 + 1 < dstPage.DIB.Width) ? dstPage.DIB.GetPixelCopy(x * 8 + 1, y)[0] << 6 : 0)
                        + ((x * 8 + 2 < dstPage.DIB.Width) ? dstPage.DIB.GetPixelCopy(x * 8 + 2, y)[0] << 5 : 0)
                        + ((x * 8 + 3 < dstPage.DIB.Width) ? dstPage.DIB.GetPixelCopy(x * 8 + 3, y)[0] << 4 : 0)
                        + ((x * 8 + 4 < dstPage.DIB.Width) ? dstPage.DIB.GetPixelCopy(x * 8 + 4, y)[0] << 3 : 0)
                        + ((x * 8 + 5 < dstPage.DIB.Width) ? dstPage.DIB.GetPixelCopy(x * 8 + 5, y)[0] << 2 : 0)
                        + ((x * 8 + 6 < dstPage.DIB.Width) ? dstPage.DIB.GetPixelCopy(x * 8 + 6, y)[0] << 1 : 0)
                        + ((x * 8 + 7 < dstPage.DIB.Width) ? dstPage.DIB.GetPixelCopy(x * 8 + 7, y)[0] << 0 : 0));
                }
            }
            else if (4 == dstPage.DIB.BitDepth)
            {
                // 2 pixels are packed into 1 byte (even and odd indices)
                ImGearArrayRef raster = dstPage.DIB.GetRaster(y);

                for (int x = 0; x < bytesPerRow; ++x)
                {
                    // The raster holds one 4-bit value per byte, so each output byte packs two of
                    // them, the even pixel in the high nibble.
                    imageData[y * bytesPerRow + x] = (byte)(
                        (((byte[])raster.Content)[raster.Offset + x * 2] << 4) +
                         ((byte[])raster.Content)[raster.Offset + x * 2 + 1]);
                }
            }
            else
            {
                ImGearArrayRef raster = dstPage.DIB.GetRaster(y);

                if (isRGBA)
                {
                    int srcIndex = 0;
                    // The RGBA source has 4 bytes per pixel and the output has 3, so the
                    // destination index moves by 3 per pixel and the source index by 4.
                    int destIndex = y * dstPage.DIB.Width * 3;

                    if (null != maskData)
                    {
                        int destAlphaIndex = y * dstPage.DIB.Width;
                        for (int x = 0; x < dstPage.DIB.Width; ++x)
                        {
                            imageData[destIndex++] = ((byte[])raster.Content)[raster.Offset + srcIndex++];
                            imageData[destIndex++] = ((byte[])raster.Content)[raster.Offset + srcIndex++];
                            imageData[destIndex++] = ((byte[])raster.Content)[raster.Offset + srcIndex++];
                            // The alpha byte is scaled by opacity and truncated: alpha 200 with
                            // opacity 0.5 gives 100.
                            maskData[destAlphaIndex++] = (byte)(((byte[])raster.Content)[raster.Offset + srcIndex++] * opacity);
                        }
                    }
                    else
                    {
                        for (int x = 0; x < dstPage.DIB.Width; ++x)
                        {
                            imageData[destIndex++] = ((byte[])raster.Content)[raster.Offset + srcIndex++];
                            imageData[destIndex++] = ((byte[])raster.Content)[raster.Offset + srcIndex++];
                            imageData[destIndex++] = ((byte[])raster.Content)[raster.Offset + srcIndex++];
                            // Without a mask, the alpha byte is skipped so the source stays
                            // aligned with the next pixel.
                            ++srcIndex;
                        }
                    }
                }
                else
                {
                    
                        // Other depths, such as 8, 24, or 32 without alpha, already have the
                        // packed layout, so the first bytesPerRow bytes of each row are copied as
                        // they are.
                        Array.Copy((byte[])raster.Content, raster.Offset, imageData, y * bytesPerRow, bytesPerRow);
                }
            }
            // Images without alpha get a uniform mask of opacity times 255, truncated: 0.5 gives
            // 127.
            if (null != maskData && !isRGBA)
            {
                byte dw = (byte)(opacity * 255);
                int index = y * dstPage.DIB.Width;
                for (int x = 0; x < dstPage.DIB.Width; ++x)
                {
                    maskData[index++] = dw;
                }
            }
        }
    }

    /// <summary>
    /// Builds the PDE image attributes: the pixel size, the EXTERNAL flag on every image, and
    /// INDEXED when the DIB has a palette.
    /// </summary>
    internal static ImGearPDEImageAttrs GetImageAttrs(ImGearPage dstPage)
    {
        var attrs = new ImGearPDEImageAttrs();

        // Width of image in pixels.
        attrs.Width = dstPage.DIB.Width;
        // Height of image in pixels.
        attrs.Height = dstPage.DIB.Height;

        attrs.Flags = ImGearPDEImageAttrFlags.EXTERNAL;
        if (dstPage.DIB.Palette != null)
        {
            attrs.Flags |= ImGearPDEImageAttrFlags.INDEXED;
        }

        // Number of bits per pixel component for a single-channel image.
        // In the case of an RGB image, this is the number of bits per each of the three channels.
        //
        // Relation between bit depth and bits per component:
        // Bit depth | Bits per component
        // ----------------------------------
        //       1-7 | same as bit depth
        //         8 | 8
        //        24 | 8
        //        32 | 8
        //        16 | 16
        if (8 == dstPage.DIB.BitDepth || 24 == dstPage.DIB.BitDepth || 32 == dstPage.DIB.BitDepth)
        {
            attrs.BitsPerComponent = 8;
        }
        else if ((dstPage.DIB.BitDepth >= 1 && dstPage.DIB.BitDepth <= 7) || 16 == dstPage.DIB.BitDepth)
        {
            attrs.BitsPerComponent = dstPage.DIB.BitDepth;
        }
        else
        {
            // Depths outside the table above, such as 9 to 15 or 17 to 23, throw.
            throw new ArgumentException(string.Format("Unsupported bit depth {0} in specified image.", dstPage.DIB.BitDepth), "attributes");
        }
        return attrs;
    }

    /// <summary>
    /// Picks the PDF color space that matches the bytes SetImageData produces. Depths from 1 to 8
    /// need a palette; any other depth has to be 24, or 32 with or without alpha.
    /// </summary>
    internal static ImGearPDEColorSpace GetColorSpace(ImGearPage dstPage)
    {
        if (dstPage.DIB.BitDepth >= 1 && dstPage.DIB.BitDepth <= 8)
        {
            using (var baseColorSpace = new ImGearPDEColorSpace(new ImGearPDFAtom("RGB")))
            {
                // HiVal is the highest palette index, and LookUp holds 3 bytes per entry: a
                // 256-entry palette gives HiVal 255 and 768 bytes.
                var colorData = new ImGearPDEColorDataIndexed()
                {
                    BaseColorSpace = baseColorSpace,
                    HiVal = dstPage.DIB.Palette.Length - 1
                };

                colorData.LookUp = new byte[dstPage.DIB.Palette.Length * 3];
                for (int ind = 0; ind < dstPage.DIB.Palette.Length; ++ind)
                {
                    colorData.LookUp[ind * 3 + 0] = dstPage.DIB.Palette[ind].Red;
                    colorData.LookUp[ind * 3 + 1] = dstPage.DIB.Palette[ind].Green;
                    colorData.LookUp[ind * 3 + 2] = dstPage.DIB.Palette[ind].Blue;
                }
                return new ImGearPDEColorSpace(new ImGearPDFAtom("Indexed"), colorData);
            }
        }
        else
        {
            // Since && binds tighter than ||, this means 24 bits, or 32 bits with alpha; RGBA data
            // was reduced to 3 bytes per pixel by SetImageData.
            if (24 == dstPage.DIB.BitDepth || 32 == dstPage.DIB.BitDepth && dstPage.DIB.ColorSpace.ContainsAlpha)
            {
                return new ImGearPDEColorSpace(new ImGearPDFAtom("RGB"));
            }
            else if (32 == dstPage.DIB.BitDepth)
            {
                return new ImGearPDEColorSpace(new ImGearPDFAtom("CMYK"));
            }
            else
            {
                throw new ArgumentException("Cannot add an image without an alpha channel with the bit depth greater than 8. Create a new image with ImGearDIB or use ImageGear.Recode.", "attributes");
            }
        }
    }

    /// <summary>
    /// Builds the matrix that places the image on the page. The image is fitted inside the target
    /// area with the same scale on both axes when preserveAspectRatio is set, and centred there.
    /// Positions use the media box in ImGearPDF.DPI units, with y measured up from the bottom.
    /// </summary>
    internal static ImGearPDFFixedMatrix GetPlacementOnPage(ImGearPDFPage srcPage, ImGearPage dstPage,
        bool preserveAspectRatio, ImGearDoubleRectangle areaOnPage)
    {
        double pageWidth = (srcPage.MediaBox.Right - srcPage.MediaBox.Left) / (double)ImGearPDF.DPI;
        // Top minus Bottom is positive because the page y axis points up.
        double pageHeight = (srcPage.MediaBox.Top - srcPage.MediaBox.Bottom) / (double)ImGearPDF.DPI;

        double xres = dstPage.DIB.HorzResolutionInDPI();
        // An image with no resolution is treated as 96 DPI on that axis.
        if (0 == xres)
        {
            xres = 96;
        }

        double yres = dstPage.DIB.VertResolutionInDPI();
        if (0 == yres)
        {
            yres = 96;
        }

        double imageWidth = dstPage.DIB.Width / xres;
        double imageHeight = dstPage.DIB.Height / yres;

        double xOffset = 0, yOffset = 0;

        double targetWidth = pageWidth;
        double targetHeight = pageHeight;

        // An all-zero area means the whole page. Otherwise the top-down area is turned into a
        // bottom-up offset: on an 11-inch page, Top 1 and Height 2 give yOffset 8.
        if (0 != areaOnPage.Left || 0 != areaOnPage.Right || 0 != areaOnPage.Top || 0 != areaOnPage.Bottom)
        {
            xOffset = areaOnPage.Left;
            yOffset = pageHeight - (areaOnPage.Top + areaOnPage.Height);

            targetWidth = areaOnPage.Width;
            targetHeight = areaOnPage.Height;
        }

        double scale = 1;
        double yscale = 1;
        if (preserveAspectRatio)
        {
            // The smaller ratio makes the image fit. A 4 by 4 inch image on an 8.5 by 11 page uses
            // min(2.125, 2.75) = 2.125, giving 8.5 by 8.5 inches.
            yscale = scale = System.Math.Min(targetWidth / imageWidth, targetHeight / imageHeight);
        }

        // A and D are the drawn size and H and V the lower-left corner. In the example above H is
        // 0 and V is DPI times (11 - 8.5) / 2, which centres the image vertically.
        var matrix = new ImGearPDFFixedMatrix()
        {
            A = ImGearPDF.DoubleToFixed(ImGearPDF.DPI * imageWidth * scale),
            B = ImGearPDF.DoubleToFixed(0),

            C = ImGearPDF.DoubleToFixed(0),
            D = ImGearPDF.DoubleToFixed(ImGearPDF.DPI * imageHeight * yscale),

            H = ImGearPDF.DoubleToFixed(ImGearPDF.DPI * ((targetWidth - imageWidth * scale) / 2 + xOffset)),
            V = ImGearPDF.DoubleToFixed(ImGearPDF.DPI * ((targetHeight - imageHeight * yscale) / 2 + yOffset))
        };
        return matrix;
    }

    /// <summary>
    /// Chooses the encoding filter by bit depth. Depths not listed, including 32 bits without
    /// alpha, get an empty filter array.
    /// </summary>
    internal static ImGearPDEFilterArray MakeFilters(ImGearPDFDocument doc, ImGearPage dstPage)
    {
        var filters = new ImGearPDEFilterArray();

        if (32 == dstPage.DIB.BitDepth && dstPage.DIB.ColorSpace.ContainsAlpha || 24 == dstPage.DIB.BitDepth)
        {
            // For 3-channel data, Flate is set with predictor 1 (no prediction), 3 colors and the
            // image width as the column count; the same dictionary serves for both encode and
            // decode.
            var decodeParms = new ImGearPDFBasDict(doc, false, 3u);
            decodeParms.PutInt(new ImGearPDFAtom("Predictor"), false, 1);
            decodeParms.PutInt(new ImGearPDFAtom("Colors"), false, 3);
            decodeParms.PutInt(new ImGearPDFAtom("Columns"), false, dstPage.DIB.Width);

            var spec = new ImGearPDEFilterSpec() { Name = new ImGearPDFAtom("FlateDecode"), DecodeParams = decodeParms, EncodeParams = decodeParms };

            filters.AddSpec(spec);
        }
        else if (8 == dstPage.DIB.BitDepth)
        {
            var spec = new ImGearPDEFilterSpec() { Name = new ImGearPDFAtom("FlateDecode") };

            filters.AddSpec(spec);
        }
        else if (4 == dstPage.DIB.BitDepth)
        {
            var spec = new ImGearPDEFilterSpec() { Name = new ImGearPDFAtom("JPXDecode") };

            filters.AddSpec(spec);
        }
        else if (1 == dstPage.DIB.BitDepth)
        {
            // For 1-bit data, CCITT fax encoding is set with the image width as the column count
            // and a DamageThreshold of -1.
            var decodeParms = new ImGearPDFBasDict(doc, false, 2u);
            decodeParms.PutInt(new ImGearPDFAtom("DamageThreshold"), false, -1);
            decodeParms.PutInt(new ImGearPDFAtom("Columns"), false, dstPage.DIB.Width);

            var spec = new ImGearPDEFilterSpec()
            {
                Name = new ImGearPDFAtom("CCITTFaxDecode"),
                DecodeParams = decodeParms,
                EncodeParams = decodeParms
            };

            filters.AddSpec(spec);
        }

        return filters;
    }

    /// <summary>
    /// Assembles the PDE image in this order: pixel data and mask, color space, attributes,
    /// placement, filters, then the optional soft mask. The opts flag marks success, so the finally
    /// block disposes a partly built image only when an exception escapes.
    /// </summary>
    internal static ImGearPDEImage CreatePDEImage(ImGearPDFPage srcPage, ImGearPage dstPage,
                        double opacity, ImGearDoubleRectangle areaOnPage)
    {
        ImGearPDEImage result = null;
        bool opts = false;
        try
        {
            byte[] imageData, maskData;
            SetImageData(dstPage, opacity, out imageData, out maskData);
            using (ImGearPDEColorSpace colorSpace = GetColorSpace(dstPage))
            {
                ImGearPDEImageAttrs attributes = GetImageAttrs(dstPage);

                ImGearPDFFixedMatrix placement = GetPlacementOnPage(srcPage, dstPage, true, areaOnPage);

                // The filters are made with the page's owning document, which must be a PDF
                // document for the cast to succeed.
                ImGearPDEFilterArray filters = MakeFilters((ImGearPDFDocument)srcPage.Document, dstPage);

                result = new ImGearPDEImage(attributes, placement, ImGearPDEImageDataFlags.DECODED, colorSpace, null, filters, null, imageData);

                // A mask exists only when SetImageData made one, for RGBA input or an opacity
                // other than 1.
                if (null != maskData)
                {
                    using (var maskCS = new ImGearPDEColorSpace(new ImGearPDFAtom("DeviceGray")))
                    {
                        var maskFilters = new ImGearPDEFilterArray();

                        // The gray mask is always encoded with JPXDecode, whatever the depth of
                        // the main image.
                        var spec = new ImGearPDEFilterSpec() { Name = new ImGearPDFAtom("JPXDecode") };

                        maskFilters.AddSpec(spec);

                        var maskAttrs = new ImGearPDEImageAttrs()
                        {
                            Width = attributes.Width,
                            Height = attributes.Height,
                            BitsPerComponent = 8,
                            Flags = ImGearPDEImageAttrFlags.EXTERNAL
                        };

                        // The mask is built with maskAttrs, which describe its 8-bit gray data.
                        using (var mask = new ImGearPDEImage(maskAttrs, placement, ImGearPDEImageDataFlags.DECODED, maskCS, null,
                                                            maskFilters, null, maskData))
                        {
                            // The mask uses the same placement as the image so the two cover the
                            // same area; the local mask object is disposed after SetSoftMask.
                            result.SetSoftMask(mask);
                        }
                    }
                }
                // Set just before returning, so the finally block leaves the image undisposed for
                // the caller.
                opts = true;
                return result;
            }
        }
        finally
        {
            if (opts == false)
            {
                if (result != null)
                {
                    result.Dispose();
                }
            }
        }
    }
    #endregion

#pragma warning restore 1591
}
}
