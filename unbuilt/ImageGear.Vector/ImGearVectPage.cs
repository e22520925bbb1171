/*
 * Pairs a native vector data object with a DIB whose width, height, color space and channel depths
 * describe the page. Geometry changes (resize, cut, rotate, remove) update the vector data first
 * and then swap in a new DIB of the resulting size. SyncPageSizeWithActiveView refits the height
 * to the active view's aspect. Rasterizing asks the native side to draw into an unmanaged buffer
 * sized like a new raster page's image, then copies the pixels into that page.
 */
using System;
using System.Drawing;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using A;
using ImageGear.Core;

namespace ImageGear.Vector
{
    // Summary:
    //     Represents ImageGear vector page
    public sealed class ImGearVectPage : ImGearVectorPage, ICloneable
    {
        /// <summary>
        /// Only the low byte of the color space value is compared with ColorSpaceTypeIndexedRGB. A
        /// match selects the palette path and 8-bit output in ImGearRasterize.
        /// </summary>
        private const int ColorSpaceTypeMask = 0xFF;
        private const int ColorSpaceTypeIndexedRGB = 3;

        internal ImGearVectorData m_VectorData;

        /// <summary>
        /// A per-instance lock around the native Rasterize call, so concurrent rasterizations of
        /// one page run one at a time.
        /// </summary>
        private readonly object m_Object = new object();

        // Summary:
        //     Creates new vector page with specified width, height, color format, and
        //     channel depths
        public ImGearVectPage(int width, int height, ImGearColorSpace colorSpace, int[] channelDepths)
        {
            // The DIB supplies the size and color format that rasterizing and the geometry
            // operations read.
            this.DIB = ImGearDIB.Create(width, height, colorSpace, channelDepths, false);

            try
            {
                m_VectorData = new ImGearVectorData();
            }
            catch (Exception ex)
            {
                m_VectorData = null;
                ImGearException.ThrowError(ImGearErrorCodes.UnknownError, ex.Message);
            }
        }

        internal ImGearVectPage(ImGearDIB dib)
        {
            m_Object = new object();

            // The page takes a clone of dib. ImGearClone uses this constructor and then replaces
            // the native handle with a clone of the source's vector data.
            this.DIB = dib.Clone();

            try
            {
                m_VectorData = new ImGearVectorData();
            }
            catch (Exception ex)
            {
                m_VectorData = null;
                ImGearException.ThrowError(ImGearErrorCodes.UnknownError, ex.Message);
            }
        }

        /// <summary>
        /// Does nothing when DIB is null. Otherwise a new DIB of the requested size, with the same
        /// color space and depths, is passed to ImGearDIB.Copy along with the old one and then
        /// replaces it.
        /// </summary>
        private void ResizeInternalDIB(int width, int height)
        {
            if (this.DIB != null)
            {
                ImGearDIB tempDIB = ImGearDIB.Create(width, height, this.DIB.ColorSpace, this.DIB.ChannelDepths, false);
                ImGearDIB.Copy(tempDIB, this.DIB);
                this.DIB = tempDIB;
            }
        }

        /// <summary>
        /// Width stays fixed and height follows the active view's x-to-y extent ratio, rounded to
        /// nearest. For example, width 800 with x 0..1000 and y 0..500 gives a ratio of 2.0 and a
        /// height of 400. A zero y-extent with a positive x-extent makes the ratio infinite and the
        /// height 0, which is raised to 1. The DIB is rebuilt only if the size changed, and a null
        /// view leaves it alone.
        /// </summary>
        public void SyncPageSizeWithActiveView()
        {
            ImGearVectorView view = m_VectorData.GetView(m_VectorData.ActiveViewIndex);
            if (view != null)
            {
                ImGearVectorMinMax mm = view.GetMinMax();
                int width = this.DIB.Width;
                double hwRatio = (double)(mm.m_xmax - mm.m_xmin) / (double)(mm.m_ymax - mm.m_ymin);
                int height = (int)(width / hwRatio + 0.5);
                if (height <= 0) height = 1;
                if (this.DIB.Height != height || this.DIB.Width != width)
                {
                    ResizeInternalDIB(width, height);
                }
            }
        }

        public int ViewCount
        {
            get
            {
                return m_VectorData.ViewCount;
            }
        }

        public int ActiveViewIndex
        {
            get
            {
                return m_VectorData.ActiveViewIndex;
            }
            set
            {
                m_VectorData.ActiveViewIndex = value;
                // Changing the view can change the aspect, so the page height is refitted right
                // after.
                SyncPageSizeWithActiveView();
            }
        }

        public ImGearVectorView GetView(int index)
        {
            return m_VectorData.GetView(index);
        }

        ~ImGearVectPage()
        {
            this.m_VectorData = null;
        }

        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
internal override void RemovePage(ImGearRemovePageParam param)
        {
            ImGearDeletePage(param);
        }

        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
internal override void Insert(ImGearInsertDataParam param)
        {
            ImGearInsert(param);
        }

        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
        public override ImGearRasterPage Rasterize()
        {
            return ImGearRasterize(this.DIB.Width, this.DIB.Height);
        }

        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
        public override ImGearRasterPage Rasterize(int bitDepth, int resolutionX, int resolutionY)
        {
            // Sizes are scaled against 96 per inch: an 800x600 page at 300 by 300 gives a factor
            // of 3.125 and rasterizes to 2500x1875. The result is tagged with the requested
            // resolution in inches.
            double hratio = ((double)resolutionX) / 96;
            double vratio = ((double)resolutionY) / 96;

            ImGearRasterPage imgPage = this.ImGearRasterize((int)(this.DIB.Width * hratio + 0.5), (int)(this.DIB.Height * vratio + 0.5));
            imgPage.DIB.ImageResolution = new ImGearResolution(resolutionX, 1, resolutionY, 1,
                                                               ImGearResolutionUnits.INCHES);

            return imgPage;
        }

        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
internal override ImGearRasterPage ImGearResize(int bitDepth, double hratio, double vratio)
        {
            // Returns a new raster page at the scaled size and leaves this page unchanged; hratio
            // 0.5 on an 800-pixel width gives 400.
            return this.ImGearRasterize((int)(this.DIB.Width * hratio + 0.5), (int)(this.DIB.Height * vratio + 0.5));
        }

        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
internal override void ImGearRotate(ImGearRotateParam param)
        {
            RotateInternal(param);
        }

        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
        public override ImGearPage Clone()
        {
            return ImGearClone();
        }

        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
internal override void ImGearResize(int width, int height)
        {
            ResizeInternal(width, height);
        }

        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
internal override void ImGearCut(int width, int height, int xOffset, int yOffset)
        {
            CutInternal(width, height, xOffset, yOffset);
        }

        public ImGearVectorData VectorData
        {
            get
            {
                return m_VectorData;
            }
        }

        internal override bool IsMonochrome()
        {
            return false;
        }

        internal override bool Unlock()
        {
            // Returns true only while ImGearLicense.Trial is set.
            if (ImGearLicense.Trial)
            {
                return true;
            }
            return false;
        }

        internal override int BitsPerPixel
        {
            get
            {
                return 32;
            }
        }

        internal override ImGearPageFormats ImageFormat
        {
            get
            {
                return ImGearPageFormats.Vector;
            }
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Does nothing without vector data. When param.VectorData is set, it is inserted with
        /// param.PageIndex. Otherwise the raw bytes from param.Source.Ptr are inserted with length
        /// param.Lenght, and the pointer is handed back through UnPtr after the call.
        /// </summary>
        private void ImGearInsert(ImGearInsertDataParam param)
        {
            if (this.m_VectorData != null)
            {
                System.Drawing.Rectangle toRect = new System.Drawing.Rectangle(param.ToRect.Left, param.ToRect.Top,
                                                                      param.ToRect.Width, param.ToRect.Height);
                System.Drawing.Rectangle fromRect = new System.Drawing.Rectangle(param.FromRect.Left, param.FromRect.Top, param.FromRect.Width,
                                                                                 param.FromRect.Height);

                if (param.VectorData != null)
                {
                    this.m_VectorData.Insert(param.VectorData, param.PageIndex, 1, toRect, fromRect, (int)param.Type,
                                             param.CopyStroke, param.CopyFill, param.CopyMarker, param.CopyText);
                }
                else
                {
                    IntPtr pMem = param.Source.Ptr();
                    this.m_VectorData.Insert(pMem, param.Lenght, 1, toRect, fromRect, (int)param.Type,
                                             param.CopyStroke, param.CopyFill, param.CopyMarker, param.CopyText);
                    param.Source.UnPtr(pMem);
                }
            }
        }

        /// <summary>
        /// The result always has this page's color space and depths, and without vector data it is
        /// returned as created. Otherwise the native side draws into an AllocHGlobal buffer sized
        /// like the result's image content. The bytes are then copied into that image and the
        /// buffer is freed.
        /// </summary>
        private ImGearRasterPage ImGearRasterize(int width, int height)
        {
            ImGearRasterPage rasPage = new ImGearRasterPage(width, height, this.DIB.ColorSpace, this.DIB.ChannelDepths, true);

            if (m_VectorData != null)
            {
                CAirImGearRasterize rasterizeData = new CAirImGearRasterize();
                rasterizeData.m_width = width;
                rasterizeData.m_height = height;
                rasterizeData.m_colorSpace = (int)this.DIB.ColorSpace.Value;

                if (((int)this.DIB.ColorSpace.Value & ColorSpaceTypeMask) == ColorSpaceTypeIndexedRGB)
                {
                    rasterizeData.m_palette = new byte[ImGearPages.DIBPaletteSizeInBytes];

                    // A palette from the vector data takes precedence; without one, the page DIB's
                    // palette is used. Either way each entry is laid out in m_palette as four
                    // bytes (blue, green, red, reserved) and mirrored into the result page's
                    // palette.
                    IntPtr pPalette = m_VectorData.GetPalette();
                    if (pPalette == IntPtr.Zero)
                    {
                        // transform the RGB palette
                        rasPage.DIB.Palette = (ImGearRGBQuad[])this.DIB.Palette.Clone();

                        for (int j = 0, k=0; j < ImGearPages.MAX_PALETTE_ENTRIES; j++)
                        {
                            rasterizeData.m_palette[k++] = rasPage.DIB.Palette[j].Blue;
                            rasterizeData.m_palette[k++] = rasPage.DIB.Palette[j].Green;
                            rasterizeData.m_palette[k++] = rasPage.DIB.Palette[j].Red;
                            rasterizeData.m_palette[k++] = rasPage.DIB.Palette[j].Reserved;
                        }
                    }
                    else
                    {
                        byte[] pal_buf = new byte[ImGearPages.DIBPaletteSizeInBytes];

                        rasPage.DIB.Palette = new ImGearRGBQuad[ImGearPages.MAX_PALETTE_ENTRIES];
                        Marshal.Copy(pPalette, pal_buf, 0, ImGearPages.DIBPaletteSizeInBytes);
                        for (int j = 0, k = 0; j < ImGearPages.MAX_PALETTE_ENTRIES; j++)
                        {
                            rasPage.DIB.Palette[j].Blue = rasterizeData.m_palette[k] = pal_buf[k++];
                            rasPage.DIB.Palette[j].Green = rasterizeData.m_palette[k] = pal_buf[k++];
                            rasPage.DIB.Palette[j].Red = rasterizeData.m_palette[k] = pal_buf[k++];
                            rasPage.DIB.Palette[j].Reserved = rasterizeData.m_palette[k] = pal_buf[k++];
                        }
                    }
                    // Indexed pages render at 8 bits per pixel; every other color space renders at
                    // 24.
                    rasterizeData.m_colorDepth = 8;
                }
                else
                {
                    rasterizeData.m_colorDepth = 24;
                }

                ImGearDIB dib = (ImGearDIB) rasPage.DIB;
                int imageSize = dib.GetImage().Content.Length;
                rasterizeData.m_dest = Marshal.AllocHGlobal(imageSize);
                rasterizeData.m_vectorData = m_VectorData.m_VectorData;

                // The vector data is not thread safe, so rasterizing it is locked.
                lock (m_Object)
                {
                    m_VectorData.Rasterize(ref rasterizeData);
                }

                IntPtr pSrc = rasterizeData.m_dest;
                byte[] imageArray = (byte[])((ImGearDIB) rasPage.DIB).GetImage().Content;
                int startIndex = 0;
                ImGearArrayRef buffer = ((ImGearDIB) rasPage.DIB).GetImage();
                Marshal.Copy(pSrc, imageArray, startIndex, buffer.Content.Length);
                Marshal.FreeHGlobal(rasterizeData.m_dest);
            }

            return rasPage;
        }

        /// <summary>
        /// The DIB is cloned through the internal constructor, and the native data through
        /// m_VectorData.Clone, whose handle goes straight into the new wrapper. If either side has
        /// no vector data, the copy keeps the fresh vector data its constructor created.
        /// </summary>
        private ImGearPage ImGearClone()
        {
            ImGearVectPage retValue = new ImGearVectPage(this.DIB);
            if(m_VectorData != null && retValue.m_VectorData != null)
            {
            retValue.m_VectorData.m_VectorData = m_VectorData.Clone();
            }

            return retValue;
        }

        private void RotateInternal(ImGearRotateParam param)
        {
            double retHRatio = 1.0;
            double retVRatio = 1.0;
            if (m_VectorData != null)
            {
                // The angle is negated and converted to radians, so 90 degrees becomes -pi/2. The
                // native side reports how width and height scale.
                m_VectorData.Rotate((-param.Angle * Math.PI) / 180, param.Resize, ref retHRatio, ref retVRatio);
            }

            // With Resize set, the DIB is rebuilt at the scaled size: 800x600 with ratios 0.75 and
            // 1.3333 becomes 600x800. The ratios start at 1.0, so without vector data the size is
            // kept.
            if (param.Resize)
            {
                ImGearDIB tempDIB = ImGearDIB.Create((int)(this.DIB.Width * retHRatio + 0.5), (int)(this.DIB.Height * retVRatio + 0.5), this.DIB.ColorSpace, this.DIB.ChannelDepths, false);
                ImGearDIB.Copy(tempDIB, this.DIB);
                this.DIB = tempDIB;
            }
        }

        /// <summary>
        /// The native call receives the current size and may rewrite rc, and the new DIB takes rc's
        /// final width and height. Without vector data, the DIB still takes the size of param.Rect.
        /// </summary>
        private void ImGearDeletePage(ImGearRemovePageParam param)
        {
            Rectangle rc = new Rectangle(param.Rect.Left, param.Rect.Top, param.Rect.Width, param.Rect.Height);

            if (m_VectorData != null)
            {
                m_VectorData.RemovePage(this.DIB.Width, this.DIB.Height, ref rc);
            }
            ImGearDIB tempDIB = ImGearDIB.Create(rc.Width, rc.Height, this.DIB.ColorSpace, this.DIB.ChannelDepths, false);
            ImGearDIB.Copy(tempDIB, this.DIB);

            this.DIB = tempDIB;
        }

        /// <summary>
        /// Skipped when the size is unchanged. Otherwise the vector data is given both the old and
        /// the new size before the DIB is replaced, because the old size is read from DIB.
        /// </summary>
        private void ResizeInternal(int width, int height)
        {
            if (this.DIB.Width != width || this.DIB.Height != height)
            {
                if (m_VectorData != null)
                {
                    m_VectorData.ResizePage(this.DIB.Width, this.DIB.Height, width, height);
                }
                ResizeInternalDIB(width, height);
            }
        }

        /// <summary>
        /// Skipped only for the same size with zero offsets. The translate call reads the old size
        /// from DIB, so it has to run before ResizeInternalDIB replaces it.
        /// </summary>
        private void CutInternal(int width, int height, int xOffset, int yOffset)
        {
            if ((this.DIB.Width != width) || (this.DIB.Height != height) || (xOffset != 0) || (yOffset != 0))
            {
                if (this.m_VectorData != null)
                {
                    LibXImgDIMPINVOKE.ImGearVectorData_Translate(m_VectorData.m_VectorData, this.DIB.Width, this.DIB.Height,
                                                                 width, height, xOffset, yOffset, 0);
                }

                ResizeInternalDIB(width, height);
            }
        }
    }
}
