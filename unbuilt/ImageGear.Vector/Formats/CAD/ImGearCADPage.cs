/*
 * Base page for CAD drawings that renders through Teigha graphics devices and turns the results
 * into screens, bitmaps, SVG or PDF. The constructor opens a page memory transaction, loads the
 * dark palette and creates the camera. SetRenderer picks a render module from the manager, and
 * ResetDevices builds the page's device from that module through the subclass's SetupDevice,
 * inside a fresh device transaction. Refresh sends each display update to one of three paths: an
 * encoded bitmap, a hardware device context, or a software device. Rasterize and the SVG and PDF
 * exports wrap their Teigha calls in SwigLock and a memory transaction. Dispose stops both held
 * transactions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Teigha.Core;
using ImageGear.Core;

namespace ImageGear.Formats.CAD
{
    /// <summary>
    ///      Abstract base class for CAD pages.
    /// </summary>
    /// <remarks>
    ///       Contains model view functions, and rendering.  See <see cref="Camera" />,
    ///       <see cref="SetRenderer" />, and <see cref="Rasterize()" />.
    /// </remarks>
    public abstract class ImGearCADPage : ImGearVectorPage, IDisposable
    {
        /// <summary>
        ///     Renderers for CAD files.
        /// </summary>
        public enum CADRenderer
        {
            /// <summary>
            /// SetRenderer maps each value to one render module held by the manager.
            /// </summary>
            OPENGL,
            DIRECTX,
            BITMAP,
            WINGDI
        }

        /// <summary>
        ///     The target space for reading.
        /// </summary>
        public enum CADWorkingSpace
        {
            MODELSPACE,
            PAPERSPACE,
            ACTIVELAYOUT
        }

        /// <summary>
        ///      Constructor for <see cref="ImGearCADPage" /> object.
        /// </summary>
        /// <param name="manager">The loader used to instantiate the page</param>
        internal ImGearCADPage(ImGearCADImageFormat manager)
        {
            // Teigha and memory-manager calls in this class are made under this shared static
            // lock.
            lock (ImGearCADImageFormat.SwigLock)
            {
                this.pageMemTransaction = MemoryManager.GetMemoryManager().StartTransaction();
            }

            /// set up the initial color palette
            AllPalettes.getDarkPalette().CopyTo(this.palette, 0);

            // Starts as a 0x0 RGB image with three 8-bit channels.
            this.VectorRectangle = ImGearDIB.Allocate(0, 0, new ImGearColorSpace(ImGearColorSpaceIDs.RGB), new int[] { 8, 8, 8 }, false);

            this.manager = manager;

            // The camera is created last and keeps a reference to this page.
            camera = new CADCamera(this);
        }

        /// <summary>
        /// Starts empty. ExportPDF throws unless a PDF options entry has been added under its key.
        /// </summary>
        private Dictionary<string, object> opts = new Dictionary<string, object>();

        /// <summary>
        ///    Gets the save options that were provided while loading this page
        /// </summary>
        public Dictionary<string, object> SaveOptions
        {
            get
            {
                return opts;
            }
        }

        /// <summary>
        ///    Gets the camera of this page.
        /// </summary>
        public CADCamera Camera
        {
            get
            {
                return camera;
            }
        }

        /// <summary>
        ///     Sets the renderer to be used by the odaDevice
        /// </summary>
        public void SetRenderer(CADRenderer renderEngine)
        {
            // The choice is stored before the switch. CanXray and HandleSoftwareModules read it
            // later to detect OpenGL.
            renderer = renderEngine;
            switch (renderEngine)
            {
                case CADRenderer.OPENGL:
                {
                    this.module = manager.OpenGLModule;
                    // Each branch resets the devices because the device is created from
                    // module.GsModule, so the old device belongs to the previous module.
                    ResetDevices();
                    break;
                }
                case CADRenderer.WINGDI:
                {
                    this.module = manager.WinGDIModule;
                    ResetDevices();
                    break;
                }
                case CADRenderer.DIRECTX:
                {
                    this.module = manager.DirectXModule;
                    ResetDevices();
                    break;
                }
                case CADRenderer.BITMAP:
                {
                    this.module = manager.BitmapModule;
                    ResetDevices();
                    break;
                }
            }
        }

        /// <summary>
        ///     Passes updated properties to the OdaDevice
        /// </summary>
        protected internal void ResetDevices()
        {
            lock (ImGearCADImageFormat.SwigLock)
            {
                // Null on the first call. On later calls the previous device's transaction is
                // stopped before a new one is started for the replacement device.
                if (this.deviceMemTransaction != null)
                {
                    MemoryManager.GetMemoryManager().StopTransaction(this.deviceMemTransaction);
                }

                this.deviceMemTransaction = MemoryManager.GetMemoryManager().StartTransaction();
                OdGsDevice d = module.GsModule.createDevice();
                // Passes true for the page's long-lived device; the temporary bitmap and SVG
                // devices are set up with false.
                odaDevice = SetupDevice(d, true);

            }
        }

        /// <summary>
        ///     Refreshes the page with the specified <see cref="ImGearVectorUpdate" />
        /// </summary>
        /// <param name="update">
        ///     <see cref="ImGearVectorUpdate" /> region and purpose
        ///     for refreshing the page
        /// </param>
        internal override void Refresh(ImGearVectorUpdate update)
        {
            // odaDevice is set only by ResetDevices, so nothing is drawn until SetRenderer or a
            // palette update has created a device.
            if (odaDevice == null)
                return;

            // The view size is taken from the update before any branch, so all three paths render
            // at this rectangle.
            camera.ViewRect = (ImGearRectangle)update.Rectangle;

            // Supplied image bytes take priority over the hardware and software paths: the image
            // is re-rendered in memory and no device context is used.
            if (update.UpdateBits != null)
            {
                HandleDemandProcessing(update);
                return;
            }

            // A module that reports neither hardware nor software draws nothing here.
            if (module.hardware())
            {
                HandleHardwareModules(update);
            }
            else if (module.software())
            {
                HandleSoftwareModules(update);
            }
        }

        /// <summary>
        ///     Updates the teigha Device. (Runs update.)
        /// </summary>
        /// <param name="device">
        ///     Device to be updated.
        /// </param>
        protected internal void updateDevice(OdGsDevice device)
        {
            // Any exception from the device update is turned into an ImGear out-of-memory error.
            try
            {
                device.update();
            }
            catch (Exception)
            {
                ImGearException.ThrowError(ImGearErrorCodes.IG_ERROR_OUTOFMEMORY, string.Format(CustomResStrings.Messages_UpdateError));
            }
        }

        private void HandleDemandProcessing(ImGearVectorUpdate update)
        {
            // The bytes are decoded into a Bitmap. RenderIntoBitmap uses its width, height and
            // pixel format and also sets the camera view to that size.
            MemoryStream imageStream = new MemoryStream(update.UpdateBits);
            Bitmap image = new Bitmap(imageStream);

            RenderIntoBitmap(image);

            // The result is written back as BMP from the start of the same stream, over the input
            // bytes.
            imageStream.Seek(0, SeekOrigin.Begin);   /// Reset imageStream
            image.Save(imageStream, ImageFormat.Bmp);
        }

        /// <summary>
        ///   Rasterizes page for use with Software Renderers.
        /// </summary>
        private void HandleSoftwareModules(ImGearVectorUpdate update)
        {
            // With the license flag and OpenGL, the page is rasterized to a 24-bit bitmap at the
            // camera view size and drawn at the top-left corner instead of through the device.
            if (ImGearLicense.RasterCADPrintUndithered && renderer == CADRenderer.OPENGL)
            {
                Bitmap hdcBmp = ToBitmap();
                try
                {
                    update.Surface.DrawImage(hdcBmp, 0, 0);
                }
                finally
                {
                    hdcBmp?.Dispose();
                }
                return;
            }

            try
            {
                using (OdRxDictionary properties = odaDevice.properties())
                {
                    // The window handle is passed only if the device exposes that property, and
                    // only as a 32-bit integer.
                    if (properties.has(CustomResStrings.Properties_WindowHWND))
                    {
                        OdRxObject outValue =
                        properties.putAt(CustomResStrings.Properties_WindowHWND, new OdRxVariantValue(
                            update.WindowHandle.ToInt32()));
                    }

                    SetCustomProperties(properties);
                }

                // Runs after every property is set, so the render uses the handle and the flags.
                this.updateDevice(this.odaDevice);
            }
            catch
            {
                //If rendering fails, draw an error message instead.
                IntPtr hdc = update.Surface.GetHdc();

                // The handle is released in finally, even if drawing the error message throws.
                try
                {
                    DrawHDCError(update, hdc);
                }
                finally
                {
                    update.Surface.ReleaseHdc(hdc);
                }
            }

        }

        /// <summary>
        ///     Renders the page through the device context of the surface.
        /// </summary>
        /// <param name="update">
        ///     The containing class.
        /// </param>
        private void HandleHardwareModules(ImGearVectorUpdate update)
        {
            // Starts at zero so that finally releases the handle only if GetHdc succeeded.
            IntPtr hdc = IntPtr.Zero;

            try
            {
                hdc = update.Surface.GetHdc();

                using (OdRxDictionary properties = odaDevice.properties())
                {
                    if (properties.has(CustomResStrings.Properties_WindowHDC))
                    {
                        OdRxObject pOutValue =
                        properties.putAt(CustomResStrings.Properties_WindowHDC, new OdRxVariantValue(hdc.ToInt32()));
                    }

                    SetCustomProperties(properties);
                }

                this.updateDevice(this.odaDevice);
            }
            catch
            {
                // A failed update is replaced by the error message, painted on the same device
                // context.
                DrawHDCError(update, hdc);
            }
            finally
            {
                if (hdc!=IntPtr.Zero)
                {
                    update.Surface.ReleaseHdc(hdc);
                }
            }
        }

        /// <summary>
        ///     Used for software and hardware rendering.
        /// </summary>
        private void SetCustomProperties(OdRxDictionary properties)
        {
            // Each flag is set to true only when the device defines that key; devices without a
            // key are left unchanged.
            if (properties.has(CustomResStrings.Properties_ColorDepth))
            {
                OdRxObject pOutDepth =
                properties.putAt(CustomResStrings.Properties_ColorDepth, new OdRxVariantValue(true));
            }

            if (properties.has(CustomResStrings.Properties_OutputOnMalloc))
            {
                OdRxObject pOutValueMalloc =
                properties.putAt(CustomResStrings.Properties_OutputOnMalloc, new OdRxVariantValue(true));
            }

            if (properties.has(CustomResStrings.Properties_IsAntialiased))
            {
                OdRxObject pOutValueAntialiased =
                properties.putAt(CustomResStrings.Properties_IsAntialiased, new OdRxVariantValue(true));
            }
        }

        /// <summary>
        ///     In the event of a rendering error, create a string,
        ///     render it to hdc.
        /// </summary>
        private void DrawHDCError(ImGearVectorUpdate update, IntPtr hdc)
        {
            using (var g = Graphics.FromHdcInternal(hdc))
            {
                string text = CustomResStrings.Messages_DisplayError;
                // The first guess at font size equals the rectangle height; the next call shrinks
                // it until the text fits.
                Font f = new Font(FontFamily.GenericSansSerif, update.Rectangle.Height, FontStyle.Regular);
                // ResizeFontToFitRectangle disposes each font it replaces, so this using only has
                // to dispose the final font.
                using (f = ResizeFontToFitRectangle(g, text, f, update.Rectangle))
                {
                    SizeF size = g.MeasureString(text, f);

                    Brush black = new SolidBrush(Color.Black);

                    try
                    {
                        using (Brush b = new SolidBrush(Color.White))
                        {
                            // The whole rectangle is filled black, then the text is drawn in white
                            // and centered. For example, with width 400 and text 300 wide, x =
                            // (400 - 300) / 2 = 50.
                            g.FillRectangle(black, 0, 0, update.Rectangle.Width, update.Rectangle.Height);
                            g.DrawString(text, f, b, (update.Rectangle.Width - size.Width) / 2, (update.Rectangle.Height - size.Height) / 2);
                        }
                    }
                    finally
                    {
                        black?.Dispose();
                    }
                }
            }
        }

        /// <summary>
        ///     Decrease font until it fits within a bounding box.
        /// </summary>
        private Font ResizeFontToFitRectangle(Graphics g, string text, Font font, IImGearRectangle ImageRect)
        {
            // Measures first and shrinks the size by 10% only if the text does not fit, for at
            // most 100 steps: 100 becomes 90, then 81, and so on. After 100 steps the font has
            // shrunk to about 0.003 and is returned without being measured again, even if it still
            // does not fit.
            for (int i = 0; i < 100; i++)
            {
                SizeF size = g.MeasureString(text, font);

                if (size.Height <= ImageRect.Height && size.Width <= ImageRect.Width)
                {
                    break;
                }

                // The old font is disposed only after the new one has been built, because the new
                // one reads its name, size and style.
                Font oldFont = font;
                font = new Font(font.Name, (float)(font.Size * .9), font.Style);

                oldFont.Dispose();
            }

            return font;
        }

        /// <summary>
        ///     Rasterize this page as a 24bpp bitmap.
        /// </summary>
        private Bitmap ToBitmap()
        {
            // Always renders at 24 bits per pixel and at the camera's current view size.
            return ToBitmap(24);
        }

        /// <summary>
        ///     Currently supported values are 8,16,24,32.
        /// </summary>
        private Bitmap ToBitmap(int pixelDepth)
        {
            lock (ImGearCADImageFormat.SwigLock)
            {
                MemoryTransaction transaction = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    // This default is overwritten by every valid depth in the switch below.
                    PixelFormat pf = PixelFormat.Format24bppRgb;

                    switch (pixelDepth)
                    {
                        case 8:
                            pf = PixelFormat.Format8bppIndexed;
                            break;
                        case 16:
                            pf = PixelFormat.Format16bppRgb555;
                            break;
                        case 24:
                            pf = PixelFormat.Format24bppRgb;
                            break;
                        case 32:
                            pf = PixelFormat.Format32bppRgb;
                            break;
                        default:
                            // Any depth other than 8, 16, 24 or 32 raises an invalid-pixel-type
                            // error.
                            ImGearException.ThrowError(ImGearErrorCodes.IG_ERROR_INVALIDPIXELTYPE, CustomResStrings.Exception_PixelBitDepth);
                            return null;
                    }

                    // The bitmap takes the camera view size. RenderIntoBitmap sets the view to
                    // that same size, so the view does not change here.
                    Bitmap bmp = new Bitmap(this.camera.ViewRect.Width, this.camera.ViewRect.Height, pf);
                    this.RenderIntoBitmap(bmp);

                    return bmp;
                }
                finally
                {
                    // Stops the transaction in finally, so it ends even if rendering throws. The
                    // Bitmap returned is a .NET object.
                    MemoryManager.GetMemoryManager().StopTransaction(transaction);
                }
            }
        }

        /// <summary>
        ///     Rasterize into requested bit depth.
        /// </summary>
        private OdGiRasterImage HDCtoRasterImage(int pixelDepth)
        {
            lock (ImGearCADImageFormat.SwigLock)
            {

                // A bitmap module reuses the page's own device, and the bits-per-pixel setting
                // stays on that device. Any other module renders through a temporary bitmap
                // device.
                if (module.bitmap())
                {
                    odaDevice.properties().putAt(CustomResStrings.Properties_BitsPerPixel, new OdRxVariantValue(pixelDepth));
                    updateDevice(odaDevice);

                    ///This cast is safe
                    return (OdGiRasterImage)odaDevice.properties().getAt(CustomResStrings.Properties_RasterImage);
                }
                else
                {
                    OdGsDevice bmpDevice = this.module.GsModule.createBitmapDevice();

                    try
                    {
                        using (OdGsDevice device = this.SetupDevice(bmpDevice, false))
                        {
                            // The temporary device gets the camera settings copied in, because it
                            // does not share the page device's view.
                            camera.SetCameraProperties(device);

                            device.properties().putAt(CustomResStrings.Properties_BitsPerPixel, new OdRxVariantValue(pixelDepth));
                            updateDevice(device);

                            ///This cast is safe
                            return (OdGiRasterImage)device.properties().getAt(CustomResStrings.Properties_RasterImage);
                        }
                    }
                    finally
                    {
                        // The device from the using block is disposed first; then the raw device
                        // from createBitmapDevice is disposed.
                        bmpDevice?.Dispose();
                    }
                }
            }
        }

        /// <summary>
        ///     Renders the page at the size and pixel depth of the bitmap and copies the result into it.
        /// </summary>
        private void RenderIntoBitmap(Bitmap bmp)
        {
            BitmapData bmpData = null;
            MemoryTransaction transaction = MemoryManager.GetMemoryManager().StartTransaction();
            try
            {
                // The view is set to the bitmap size and not restored afterwards, so later screen
                // refreshes start from this size until Refresh sets it again.
                camera.ViewRect = new ImGearRectangle(bmp.Width, bmp.Height);
                // Derived from the bitmap format; for example, Format24bppRgb gives 24, which is
                // passed on as the device's bits per pixel.
                int pixelDepth = System.Drawing.Image.GetPixelFormatSize(bmp.PixelFormat);
                OdGiRasterImage rasterImage = HDCtoRasterImage(pixelDepth);
                int width = bmp.Width;
                int height = bmp.Height;
                byte[] scanLines = rasterImage.scanLines();

                bmpData = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, bmp.PixelFormat);
                // The raster must be exactly stride times height bytes. For example, a width of
                // 101 at 24 bpp needs 303 bytes per row, padded to a stride of 304; a height of 50
                // then requires 15200 bytes.
                if (scanLines.Length != bmpData.Stride * height)
                {
                    ImGearException.ThrowError(ImGearErrorCodes.IG_ERROR_INVALIDPIXELTYPE, string.Format(CustomResStrings.Exception_ScanLineSize, pixelDepth));
                }

                // Reads the pixel pointer as a 64-bit or 32-bit value to match the process pointer
                // size.
                long scan0 = IntPtr.Size == 8 ? bmpData.Scan0.ToInt64() : bmpData.Scan0.ToInt32();
                int offset = 0;
                for (int row = 0; row < height; row++)
                {
                    // Copies one stride per row using the same offset for source and destination,
                    // which the length check above makes safe.
                    Marshal.Copy(scanLines, offset, new IntPtr(scan0 + offset), bmpData.Stride);
                    offset += bmpData.Stride;
                }
            }
            finally
            {
                // The transaction is stopped before the bits are unlocked. Both steps run even if
                // the size check throws.
                MemoryManager.GetMemoryManager().StopTransaction(transaction);
                if (bmpData != null)
                {
                    bmp.UnlockBits(bmpData);
                }
            }

            // Rotate180FlipX equals a vertical flip: it reverses the row order, so the first row
            // of the raster ends up at the bottom of the image.
            bmp.RotateFlip(RotateFlipType.Rotate180FlipX);
        }

        /// <summary>
        ///     Exports the page to a PDF.
        /// </summary>
        internal void ExportPDF(ImGearVectorExport update, OdRxObject pDb, string[] layoutNames)
        {
            lock (ImGearCADImageFormat.SwigLock)
            {
                MemoryTransaction transaction = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    // The options must have been supplied as a CADPDFSaveOptions under this key;
                    // they fill in the export parameters.
                    if (!SaveOptions.ContainsKey(CustomResStrings.SaveOptions_PDFOptions))
                    {
                        /// Headless PDF Params are expected.
                        ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_SAVERICHTIFF_INVALID_OPT, @"Expected PDF Parameters of type CADPDFSaveOptions in retval.");
                    }

                    PDFExportParams PDFexportParams = new PDFExportParams();
                    PDFexportParams.setDatabase(pDb);

                    /// Load the PDF save options
                    ((CADPDFSaveOptions)SaveOptions[CustomResStrings.SaveOptions_PDFOptions]).PopulateParams(PDFexportParams);

                    /// Add desired layouts to PDFpageExportParams, resize if needed
                    PDFexportParams.setLayouts(new OdStringArray(layoutNames));
                    OdGsPageParamsArray PDFpageSetupArray = PDFexportParams.pageParams();
                    uint pageCount = (uint)layoutNames.Length;
                    // Holds one page-settings entry per layout. An empty layout list still gets
                    // one entry.
                    PDFpageSetupArray.resize(pageCount != 0 ? pageCount : 1);
                    PDFexportParams.setPageParams(PDFpageSetupArray);

                    OdMemoryStream memStreamPDF = OdMemoryStream.createNew();
                    PDFexportParams.setOutput(memStreamPDF);

                    OdPdfExport pdfExporter = manager.PdfExportModule.create();
                    // Any nonzero status is treated as failure and reported with the exporter's
                    // error text.
                    uint uExportStatus = pdfExporter.exportPdf(PDFexportParams);
                    if (0 != uExportStatus)
                    {
                        ImGearException.ThrowError(ImGearErrorCodes.IG_ERROR_FILE_WRITE, string.Format(CustomResStrings.Exception_PDFExportError, pdfExporter.exportPdfErrorCode(uExportStatus)));
                    }

                    // The PDF is built fully in memory first and only then copied to the caller's
                    // stream.
                    CopyStream(memStreamPDF, update.FormattedStream);
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(transaction);
                }
            }
        }

        /// <summary>
        ///      Rasterizes the page into a <see cref="ImGearRasterPage" />.
        /// </summary>
        internal override ImGearRasterPage Rasterize(int resolution, double width, double height)
        {
            // The resolution argument is passed to ToBitmap as the pixel depth, so only 8, 16, 24
            // or 32 are accepted. The image takes the camera's current view size.
            return
            ImGearRasterPage.CreateFromImage(this.ToBitmap(resolution));
        }

        /// <summary>
        ///     Enable external camera actions.
        /// </summary>
        internal override void SetViewRect(int width, int height)
        {
            this.Camera.ViewRect = new ImGearRectangle(width, height);
        }

        /// <summary>
        ///     Exports the page to a SVG.
        /// </summary>
        internal override bool RunCustomFunction(ImGearVectorExport update, int nPageIndex, int bitsPerPixel, int command)
        {
            // Only command 49 runs the SVG export. Any other command returns false and writes
            // nothing.
            if (command == 49)
            {
                this.ExportSVG(update.FormattedStream);
                return true;
            }

            return false;
        }

        /// <summary>
        ///     Helper method to export SVG.
        /// </summary>
        protected internal void ExportSVG(Stream outStream)
        {
            lock (ImGearCADImageFormat.SwigLock)
            {
                MemoryTransaction transaction = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    // A new SVG device is created and set up without reset on each call; the
                    // page's screen device is not touched.
                    OdGsDevice sourceDevice = this.manager.SvgModule.createDevice();

                    OdGsDevice device = this.SetupDevice(sourceDevice, false);
                    OdMemoryStream strm = OdMemoryStream.createNew();

                    OdRxDictionary properties = device.properties();
                    // The device writes into the in-memory stream at a scale of 1.0 with UTF-8
                    // encoding, using the current camera view.
                    properties.putAt(CustomResStrings.Properties_FileDestination, strm);
                    OdRxObject cOutValue = properties.putAt(CustomResStrings.Properties_DCScale, new OdRxVariantValue(1.0));
                    OdRxObject cOutEncoding = properties.putAt(CustomResStrings.Properties_OutputEncoding, new OdRxVariantValue("UTF-8"));
                    camera.SetCameraProperties(device);

                    updateDevice(device);

                    // The device update must finish before this copy, because the stream is only
                    // filled by the update.
                    CopyStream(strm, outStream);
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(transaction);
                }
            }
        }

        /// <summary>
        ///     Updates a single color index.
        /// </summary>
        /// <param name="index">
        ///     The palette index.
        /// </param>
        /// <param name="value">
        ///     The new color to use at index.
        /// </param>
        public void UpdatePalette(int index, uint value)
        {
            // Valid indices are 0 through 255.
            if (index >= 256 || index < 0)
            {
                ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_INVALID_PARAMS, string.Format(CustomResStrings.Exception_IndexError));
            }
            palette[index] = value;

            // Every palette change rebuilds the device through ResetDevices, which reads module,
            // so SetRenderer must have run first.
            ResetDevices();
        }

        /// <summary>
        ///     Updates the entire color palette.
        /// </summary>
        /// <param name="newPalette">
        ///     The new color palette.
        /// </param>
        public void UpdatePalette(uint[] newPalette)
        {
            // Exactly 256 entries are required; every slot is replaced.
            if (newPalette.Length != 256)
            {
                ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_INVALID_PARAMS, string.Format(CustomResStrings.Exception_ArrayError));
            }

            newPalette.CopyTo(palette, 0);
            ResetDevices();
        }

        public uint[] GetPalette()
        {
            // Returns a copy, so editing it does not change the page until it is passed to
            // UpdatePalette.
            uint[] ret = new uint[256];
            this.palette.CopyTo(ret, 0);
            return ret;
        }

        /// <summary>
        ///      Rasterize this file.
        /// </summary>
        /// <returns>A 24-bit bitmap of the current view of the file.</returns>
        public override ImGearRasterPage Rasterize()
        {
            ImGearRasterPage pg = ImGearRasterPage.CreateFromImage(this.ToBitmap());
            // The image resolution is built from the current view width and height.
            pg.DIB.ImageResolution = new ImGearResolution(Camera.ViewRect.Width, 1, Camera.ViewRect.Height, 1, ImGearResolutionUnits.ICRUINCH);
            return pg;
        }

        /// <summary>
        ///      Rasterize this file.
        /// </summary>
        /// <returns>A bitmap of the requested bit depth and size of the current view of the file.</returns>
        public override ImGearRasterPage Rasterize(int bitDepth, int resolutionX, int resolutionY)
        {
            const int PIXEL_SIZE_MIN = 8;
            const int PIXEL_SIZE_MAX = 32;

            // Accepts only 8, 16, 24 and 32: 12 fails the multiple-of-8 test, and 40 exceeds the
            // maximum.
            if (bitDepth < PIXEL_SIZE_MIN || bitDepth > PIXEL_SIZE_MAX || (bitDepth % PIXEL_SIZE_MIN) != 0)
            {
                ImGearException.ThrowError(ImGearErrorCodes.IG_ERROR_INVALIDPIXELTYPE, CustomResStrings.Exception_PixelBitDepth);
            }

            //Store current view
            ImGearRectangle currentRectangle = this.Camera.ViewRect;

            //Change the view, rasterize the page, then change the view rectangle back
            this.Camera.ViewRect = new ImGearRectangle(resolutionX, resolutionY);
            // ToBitmap sizes the bitmap from the view just set, so the result is resolutionX by
            // resolutionY pixels.
            ImGearRasterPage pg = ImGearRasterPage.CreateFromImage(this.ToBitmap(bitDepth));
            pg.DIB.ImageResolution = new ImGearResolution(resolutionX, 1, resolutionY, 1, ImGearResolutionUnits.ICRUINCH);
            this.Camera.ViewRect = currentRectangle;

            return pg;
        }

        /// <summary>
        ///    Converts teigha structures to system classes for copying.
        /// </summary>
        protected internal void CopyStream(OdMemoryStream tStream, Stream outStream)
        {
            // Reads the Teigha stream in 2048-byte chunks starting at the running total, and stops
            // when a read returns zero bytes.
            OdUInt8Array buffer = new OdUInt8Array(2048);
            int count;

            int numBytesTotal = 0;
            while ((count = (int)tStream.getBytesByNum(buffer, (uint)numBytesTotal, 2048)) > 0)
            {
                outStream.Write(buffer.ToArray(), 0, count);
                numBytesTotal += count;
            }
        }

        /// <summary>
        ///     Enforce geometric constraints (in ImGearCADPage) after each call to Camera.Move
        /// </summary>
        internal override void EnforceConstraints(ImGearVectorConstraints update)
        {
            // Always throws; CAD pages have no geometric constraints to enforce.
            ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_FORMAT_ONLY, @"This operation is not supported for this filetype.");
        }

        /// <summary>
        ///     Revert operations preformed by <see cref="ImGearVectorPage.SetBorderMargins"/>.
        /// </summary>
        internal override void RevertSetBorderMargins(ImGearVectorMargins update)
        {
            // Always throws; border margins cannot be reverted on CAD pages.
            ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_FORMAT_ONLY, @"This operation is not supported for this filetype.");
        }

        internal override ImGearPageType PageType
        {
            get
            {
                // Every CAD page reports the same page type, whatever its subclass.
                return ImGearPageType.ICPTVECDWG;
            }
        }

        internal override bool CanXray()
        {
            // && binds tighter than ||. The result is true for any hardware module, and also for
            // OpenGL when the undithered-print license flag is set.
            return module.hardware() ||
                   ImGearLicense.RasterCADPrintUndithered &&
                      renderer == CADRenderer.OPENGL;
        }

        internal override bool CanV14Xray()
        {
            // Unlike CanXray, this ignores the license flag and depends only on the module.
            return module.hardware();
        }

        /// <summary>
        ///      Stops the memory transactions held by this page.
        /// </summary>
        public virtual void Dispose()
        {
            //these are all fail safes, if dispose
            //is hit before streams are completed and the objects deleted.
            lock (ImGearCADImageFormat.SwigLock)
            {
                try
                {
                    // deviceMemTransaction is still null if no device was ever created. Any
                    // exception from stopping the transactions is swallowed, so neither Dispose
                    // nor the finalizer throws.
                    MemoryManager.GetMemoryManager().StopTransaction(this.deviceMemTransaction);
                    MemoryManager.GetMemoryManager().StopTransaction(this.pageMemTransaction);
                }
                catch (Exception) { }
            }
        }

        ~ImGearCADPage()
        {
            // If Dispose was not called explicitly, the transactions are stopped when the page is
            // finalized.
            Dispose();
        }

        /// <summary>
        /// Provides the render, PDF and SVG modules that this page creates devices from.
        /// </summary>
        internal ImGearCADImageFormat manager;

        /// <summary>
        /// Null until SetRenderer runs. Refresh, ResetDevices and CanXray all read it.
        /// </summary>
        internal CADRenderModule module;

        /// <summary>
        /// The page's long-lived device, replaced each time ResetDevices runs.
        /// </summary>
        protected internal OdGsDevice odaDevice;

        protected internal CADCamera camera;

        /// <summary>
        /// Keeps the last renderer passed to SetRenderer, which the OpenGL checks read.
        /// </summary>
        protected internal CADRenderer renderer;

        /// Memory transactions
        protected internal MemoryTransaction pageMemTransaction, deviceMemTransaction;

        /// Set up the initial pallete
        protected internal uint[] palette = new uint[256];

        /// <summary>
        ///     Used for updating CAD scene for rendering.
        /// </summary>
        protected internal abstract OdGsDevice SetupDevice(OdGsDevice device, bool reset);

        /// <summary>
        ///     Clones the current object.
        /// </summary>
        public abstract override ImGearPage Clone();
    }
}
