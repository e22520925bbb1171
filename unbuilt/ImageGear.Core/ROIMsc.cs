/*
 * Builds and edits a region of interest held as a run-length mask, and in a second namespace adds
 * an RSA signature check and argument-check helpers. ImGearROIMask gets its mask in one of three
 * ways: by cloning a page image, by matching a colour over a page, or by drawing an ellipse or
 * polygon row by row into arrays of run boundaries. Left and Top place the mask in page
 * coordinates. PointInRegion, BoundRectangle, Dilate and Erode all read the same maskDib field.
 * Dilate and Erode unpack the runs into a bool grid, rebuild the mask through H, and shift Left
 * and Top by the pixel count. JDB verifies a Base64 signature over joined values against a key
 * imported into a static RSA provider, and every LDB check ends in ImGearException.ThrowError.
 */
using A;
using ImageGear.Core;
using System;
using System.Security.Cryptography;
using System.Text;

namespace ImageGear.Core
{
    /// <summary>
    /// Region of interest represented by a binary mask.
    /// </summary>
    public sealed class ImGearROIMask : ImGearROI
    {

        #region NBB fields
        /// <summary>
        /// Holds the region's mask image; its Data rows are the run lists that Dilate and Erode
        /// read, and its size sets BoundRectangle. Clone copies it, while the internal constructor
        /// and the C setter store the given object as it is.
        /// </summary>
        private NBB maskDib;
        #endregion NBB fields

        #region NBB internal methods
        /// <summary>
        /// Keeps the given NBB reference without cloning it, so the caller and this ROI share one
        /// mask object afterwards.
        /// </summary>
        internal ImGearROIMask(int left, int top, NBB mask)
        {
            Left = left;
            Top = top;
            this.maskDib = mask;
        }

        /// <summary>
        /// Clones the source mask so that the copy returned by Clone can be changed by Dilate or
        /// Erode without touching the source.
        /// </summary>
        private ImGearROIMask(ImGearROIMask source)
        {
            Left = source.Left;
            Top = source.Top;
            this.maskDib = ((NBB)source.maskDib.Clone());
        }
        #endregion NBB internal methods

        #region NBB public methods

        /// <summary>
        /// Initializes ImGearROIMask object from the specified ImGearPage.
        /// </summary>
        /// <param name="mask">The ROI passed as ImGearPage object.</param>
        /// <remarks>Left and Top properties of created ImGearROIMask are set to 0.</remarks>
        public ImGearROIMask(ImGearPage mask) :
            this(0, 0, mask)
        {
        }

        /// <summary>
        /// Initializes ImGearROIMask object from the specified ImGearPage
        /// and sets the ROI's Left and Top coordinates.
        /// </summary>
        /// <param name="left">The horizontal position of mask's left edge.</param>
        /// <param name="top">The vertical position of mask's top edge.</param>
        /// <param name="mask">The mask represented by ImGearPage object.</param>
        public ImGearROIMask(Int32 left, Int32 top, ImGearPage mask)
        {
            // Checks run in order, null, then empty, then NBB type, and each failure goes through
            // ThrowError with PARAMETER_HAS_INVALID_VALUE.
            if (mask == null)
            {
                ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(54953));
            }
            if (mask.DIB.IsEmpty())
            {
                ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(55044));
            }
            // Only NBB-backed pages are accepted, because the mask is stored and later read as an
            // NBB.
            if (!(mask.DIB is NBB))
            {
                ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(55105));
            }

            Left = left;
            Top = top;
            // The DIB is cloned, so later edits to the page do not reach this ROI.
            this.maskDib = ((NBB)mask.DIB.Clone());
        }

        /// <summary>
        /// Dispatches on the runtime shape type. Each builder sets Left and Top itself by adding
        /// the shape's top-left bounding corner to left and top, and any other kind of shape
        /// reaches the final ThrowError.
        /// </summary>
        public ImGearROIMask(int left, int top, IImGearShape shape)
        {
            if (shape == null)
            {
                ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(55174));
            }
            if (shape is ImGearEllipse)
            {
                CreateFromEllipse(left, top, (ImGearEllipse)shape);
                return;
            }
            if (shape is ImGearPolygon)
            {
                CreateFromPolygon(left, top, (ImGearPolygon)shape);
                return;
            }
            ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(55243));
        }

        /// <summary>
        /// Builds a mask the size of the page by marking each pixel whose channel samples all equal
        /// maskColor's. Matches get 1 and other pixels 0, or the reverse when invertSelection is
        /// true, and Left and Top end at 0.
        /// </summary>
        public ImGearROIMask(ImGearPage page, ImGearPixel maskColor,
            bool invertSelection)
        {
            // A page that already holds an NBB is refused with IP_FUNCTION_NOT_APPLICABLE_TO_DIB.
            if (page.DIB is NBB)
            {
                ImGearException.ThrowError(ImGearErrorCodes.IP_FUNCTION_NOT_APPLICABLE_TO_DIB, UFB.B(55334));
            }

            maskDib = new NBB(
                page.DIB.Width, page.DIB.Height,
                new ImGearColorSpace(ImGearColorSpaceIDs.I),
                true);

            maskDib.Palette = new ImGearRGBQuad[]
            {
                new ImGearRGBQuad(0, 0, 0),
                new ImGearRGBQuad(255, 255, 255)
            };

            // One-row buffer reused for every raster: each sample-size branch writes dst for all
            // Width pixels before UpdateRowFrom copies it into the mask row.
            ImGearPixelArray pixels = new ImGearPixelArray(page.DIB.Width, 1, 1);

            for (int Raster = 0; Raster < page.DIB.Height; Raster++)
            {
                ImGearArrayRef src_raster = page.DIB.GetRaster(Raster);

                // Source raster content.
                object src = src_raster.Content;
                // Current element in the source raster array.
                int index = src_raster.Offset;
                // Width in pixels of source's raster.
                int cnt = page.DIB.Width;
                // Channels count in pixel of source page.
                int ChannelCount = maskColor.ChannelCount;
                // Bits per channel in source pixel.
                int BitsPerChannel = maskColor.BitsPerChannel;

                // The sample layout comes from maskColor, not the page: its ChannelCount sets the
                // per-pixel stride of index, and its BitsPerChannel picks the array type that the
                // raster content is cast to.
                byte ROIoffPixelVal;
                byte ROIonPixelVal;
                byte[] dst = (Byte[])pixels.Data;

                if (invertSelection)
                {
                    ROIonPixelVal = 0;
                }
                else
                {
                    ROIonPixelVal = 1;
                }
                // The off value is always the complement of the on value: 1 and 0 normally, 0 and
                // 1 with invertSelection.
                ROIoffPixelVal = (Byte)(1 - ROIonPixelVal);

                // Example with an 8-bit, three-channel maskColor: pixel x is read from samples
                // index to index + 2, and the first channel that differs stops the compare and
                // marks the pixel off.
                if (BitsPerChannel <= 8)
                {
                    Byte[] _src = (Byte[])src;
                    for (int x = 0; x < cnt; x++)
                    {
                        bool SameColors = true;
                        for (int k = 0; k < ChannelCount; k++)
                        {
                            if (_src[index + k] != maskColor[k])
                            {
                                SameColors = false;
                                break;
                            }
                        }

                        if (SameColors)
                        {
                            dst[x] = (Byte)ROIonPixelVal;
                        }
                        else
                        {
                            dst[x] = (Byte)ROIoffPixelVal;
                        }

                        index += ChannelCount;
                    }
                }
                else if (BitsPerChannel <= 16)
                {
                    // Samples of 9 to 16 bits are read as Int16, so the raster content must be an
                    // Int16 array or the cast throws InvalidCastException.
                    Int16[] _src = (Int16[])src;
                    for (int x = 0; x < cnt; x++)
                    {
                        bool SameColors = true;
                        for (int k = 0; k < ChannelCount; k++)
                        {
                            if (_src[index + k] != maskColor[k])
                            {
                                SameColors = false;
                                break;
                            }
                        }

                        if (SameColors)
                        {
                            dst[x] = (Byte)ROIonPixelVal;
                        }
                        else
                        {
                            dst[x] = (Byte)ROIoffPixelVal;
                        }

                        index += ChannelCount;
                    }
                }
                else if (BitsPerChannel <= 32)
                {
                    Int32[] _src = (Int32[])src;
                    for (int x = 0; x < cnt; x++)
                    {
                        bool SameColors = true;
                        for (int k = 0; k < ChannelCount; k++)
                        {
                            if (_src[index + k] != maskColor[k])
                            {
                                SameColors = false;
                                break;
                            }
                        }

                        if (SameColors)
                        {
                            dst[x] = (Byte)ROIonPixelVal;
                        }
                        else
                        {
                            dst[x] = (Byte)ROIoffPixelVal;
                        }

                        index += ChannelCount;
                    }
                }

                // Writes mask row Raster from column 0 using the freshly filled buffer.
                maskDib.UpdateRowFrom(0, Raster, pixels);
            }

            Left = 0;
            Top = 0;
        }
        #endregion

        /// <summary>
        /// Gets current mask.
        /// </summary>
        public ImGearDIB Mask
        {
            // Returns the held mask object itself, not a copy, so changes made through it alter
            // this region.
            get { return maskDib; }
        }

        /// <summary>
        /// Replaces the mask object directly, with no clone or checks; Left and Top stay as they
        /// are.
        /// </summary>
        internal NBB C
        {
            set
            {
                maskDib = value;
            }
        }

        // ImGearROI
        #region ImGearROI
        /// <summary>
        /// Determines whether specified coordinateX and coordinateY are inside the specified region.
        /// </summary>
        /// <param name="coordinateX">Horizontal position of a point to test.</param>
        /// <param name="coordinateY">Vertical position of a point to test.</param>
        /// <returns>True - if point is inside region; otherwise, False.</returns>
        public override bool PointInRegion(int coordinateX, int coordinateY)
        {
            // Rejects points outside the bounding rectangle first, so PixelAt only receives
            // mask-local coordinates within 0..Width-1 and 0..Height-1.
            if (coordinateX < Left || coordinateY < Top ||
                coordinateX >= Left + BoundRectangle.Width ||
                coordinateY >= Top + BoundRectangle.Height)
            {
                return false;
            }
            // Example: with Left 10 and Top 20, point (12, 21) reads mask pixel (2, 1); only a
            // pixel value of 1 counts as inside.
            return (Int32)maskDib.PixelAt(coordinateX - Left, coordinateY - Top) == 1;
        }

        /// <summary>
        /// Returns a copy of current region object.
        /// </summary>
        /// <returns>A copy of ImGearROIMask object.</returns>
        public override ImGearROI Clone()
        {
            return new ImGearROIMask(this);
        }

        /// <summary>
        /// Gets the smallest rectangle that completely encloses the region. 
        /// The Left and Top properties of rectangle specify the logical upper-left corner 
        /// of the region, the Width and Height properties specify its dimensions. 
        /// The rectangle is output in display coordinates. 
        /// </summary>
        public override ImGearRectangle BoundRectangle
        {
            // Width and Height come from the mask, so the rectangle changes whenever Dilate or
            // Erode swaps the mask.
            get { return new ImGearRectangle(Left, Top, maskDib.Width, maskDib.Height); }
        }
        #endregion
        /// <summary>
        /// Builds the mask from ImGearEllipse object.
        /// </summary>
        private void CreateFromEllipse(int left, int top, ImGearEllipse ellipse)
        {
            // The bounding box is inclusive. Example: LeftTop (3, 4), RightBottom (13, 10), left
            // 100 and top 0 give width 11, height 7, Left 103, Top 4 and a shifted ellipse from
            // (0, 0) to (10, 6).
            int x1, x2, y1, y2, width, height;
            ImGearPoint point = ellipse.LeftTop;
            x1 = point.X;
            point = ellipse.RightBottom;
            x2 = point.X;
            point = ellipse.LeftTop;
            y1 = point.Y;
            point = ellipse.RightBottom;
            y2 = point.Y;
            width = x2 - x1 + 1;
            height = y2 - y1 + 1;
            Left = left + x1;
            Top = top + y1;
            // The ellipse is moved so that its LeftTop is the origin, matching the mask's own
            // coordinates.
            ImGearEllipse shiftedEllipse = new ImGearEllipse();
            point = ellipse.LeftTop;
            var p1x = point.X - x1;
            point = ellipse.LeftTop;
            shiftedEllipse.LeftTop = new ImGearPoint(p1x, point.Y - y1);
            point = ellipse.RightBottom;
            var p2x = point.X - x1;
            point = ellipse.RightBottom;
            shiftedEllipse.RightBottom = new ImGearPoint(p2x, point.Y - y1);

            NBB roi = new NBB(width, height, new ImGearColorSpace(ImGearColorSpaceIDs.I), true);
            // Here palette index 0 is white and index 1 is black, the reverse of the colour-match
            // constructor.
            roi.Palette = new ImGearRGBQuad[2];
            roi.Palette[0].Red = roi.Palette[0].Green = roi.Palette[0].Blue = (Byte)0xFF;
            roi.Palette[1].Red = roi.Palette[1].Green = roi.Palette[1].Blue = (Byte)0x0;

            FillEllipse(roi, shiftedEllipse);
            this.maskDib = roi;
        }

        /// <summary>
        /// Writes one run list per mask row from the ellipse equation. For row y the half width
        /// Delta is radiusX * sqrt(1 - (y - centerY)^2 / radiusY^2), and the covered span is the
        /// rounded [centerX - Delta, centerX + Delta), clipped to 0..Width.
        /// </summary>
        private void FillEllipse(NBB roi, ImGearEllipse ellipse)
        {
            // Scratch list of run boundaries for the current row; this method uses at most three
            // entries of it.
            int[] fillQuant = new int[roi.Width + 5];

            double radiusX, radiusY, centerX, centerY, topY, bottomY;
            ImGearPoint point = ellipse.RightBottom;
            radiusX = point.X;
            point = ellipse.LeftTop;
            radiusX = (radiusX - point.X) / 2;
            point = ellipse.RightBottom;
            radiusY = point.Y;
            point = ellipse.LeftTop;
            radiusY = (radiusY - point.Y) / 2;

            point = ellipse.LeftTop;
            centerX = point.X;
            point = ellipse.RightBottom;
            centerX = (centerX + point.X) / 2;
            point = ellipse.LeftTop;
            centerY = point.Y;
            point = ellipse.RightBottom;
            centerY = (centerY + point.Y) / 2;

            point = ellipse.LeftTop;
            topY = point.Y;
            point = ellipse.RightBottom;
            bottomY = point.Y;

            for (double Y2 = 0; Y2 < roi.Height; Y2++)
            {
                int FillCounter = 0;
                fillQuant[FillCounter++] = 0;

                // Rows outside topY..bottomY keep only the leading 0 and so get no covered run.
                // Example with radii 5 and 3 and centre (5, 3): row 3 gives [0, 10); row 1 gives
                // Delta of about 3.73 and [1, 9); row 0 gives Delta 0, an empty span that is
                // dropped.
                if (Y2 >= topY && Y2 <= bottomY)
                {
                    double k = (Y2 - centerY);
                    double Delta = Math.Sqrt(radiusX * radiusX * (1 - k * k / (radiusY * radiusY)));

                    int XB_from = (int)Math.Round(centerX - Delta);
                    int XE_bef = (int)Math.Round(centerX + Delta);

                    // Both ends are clamped to 0..Width, so the run list never points outside the
                    // row.
                    if (XB_from < 0)
                    {
                        XB_from = 0;
                    }
                    if (XB_from > roi.Width)
                    {
                        XB_from = roi.Width;
                    }

                    if (XE_bef < 0)
                    {
                        XE_bef = 0;
                    }
                    if (XE_bef > roi.Width)
                    {
                        XE_bef = roi.Width;
                    }

                    // Only a non-empty span is stored, which keeps the entries paired and
                    // increasing.
                    if (XE_bef > XB_from)
                    {
                        fillQuant[FillCounter++] = XB_from;
                        fillQuant[FillCounter++] = XE_bef;
                    }
                }

                int cur_y = (int)Y2;
                // Row layout: element 0 holds the array length, then come the boundaries from
                // fillQuant, then Width three times. Readers start at x 0 and treat the span
                // ending at each odd index as set and the span ending at each even index as clear.
                // So the leading 0 closes an empty set run, [XB, XE) is the set run, and a Width
                // entry ends the scan. Example: XB 1, XE 9 and Width 11 give {7, 0, 1, 9, 11, 11,
                // 11}.
                roi.Data[cur_y] = new int[FillCounter + 3 + 1];
                roi.Data[cur_y][0] = roi.Data[cur_y].Length;
                Array.Copy(fillQuant, 0, roi.Data[cur_y], 1, (int)FillCounter);
                roi.Data[cur_y][FillCounter + 1] = roi.Width;
                roi.Data[cur_y][FillCounter + 2] = roi.Width;
                roi.Data[cur_y][FillCounter + 3] = roi.Width;
            }
        }

        /// <summary>
        /// Builds the mask from ImGearPolygon object.
        /// </summary>
        private void CreateFromPolygon(int left, int top, ImGearPolygon polygon)
        {
            // A polygon with no points is rejected before Points[0] is read.
            if (polygon.Points.Length == 0)
                ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE);

            // The minimum and maximum over all points give the inclusive bounding box. Example:
            // (2, 5), (8, 5), (5, 9) give X1 2, X2 8, Y1 5 and Y2 9, a 7 by 5 mask, and shifted
            // points (0, 0), (6, 0), (3, 4).
            int X1 = polygon.Points[0].X; int X2 = polygon.Points[0].X;
            int Y1 = polygon.Points[0].Y; int Y2 = polygon.Points[0].Y;

            for (int i = 0; i < polygon.Points.Length; i++)
            {
                if (polygon.Points[i].X > X2)
                {
                    X2 = polygon.Points[i].X;
                }
                if (polygon.Points[i].X < X1)
                {
                    X1 = polygon.Points[i].X;
                }
                if (polygon.Points[i].Y > Y2)
                {
                    Y2 = polygon.Points[i].Y;
                }
                if (polygon.Points[i].Y < Y1)
                {
                    Y1 = polygon.Points[i].Y;
                }
            }

            int Width = X2 - X1 + 1;
            int Height = Y2 - Y1 + 1;
            
            // Left and Top take the box corner, so the shifted points can be drawn from the mask
            // origin.
            Left = left + X1;
            Top = top + Y1;

            ImGearPoint[] TempPoints = new ImGearPoint[polygon.Points.Length];
            for (int i = 0; i < TempPoints.Length; i++)
            {
                TempPoints[i].X = polygon.Points[i].X - X1;
                TempPoints[i].Y = polygon.Points[i].Y - Y1;
            }

            NBB roi = new NBB(Width, Height, new ImGearColorSpace(ImGearColorSpaceIDs.I), true);
            roi.Palette = new ImGearRGBQuad[2];
            roi.Palette[0].Red = roi.Palette[0].Green = roi.Palette[0].Blue = (Byte)0xFF;
            roi.Palette[1].Red = roi.Palette[1].Green = roi.Palette[1].Blue = (Byte)0x0;
 
            FillPolygon(roi, TempPoints); 
            this.maskDib = roi;
        }

        /// <summary>
        /// Fills the polygon one scan line per row with the even-odd rule. Each row samples the
        /// line y + 0.5, collects the points where polygon edges cross it, sorts the crossings and
        /// fills between each pair. The row is then stored in the same run layout as FillEllipse.
        /// </summary>
        private void FillPolygon(NBB roi, ImGearPoint[] points)
        {
            // Each edge crosses a scan line at most once, so points.Length entries are enough.
            Int32[] nodeX = new int[points.Length];
            int I; int J = points.Length;

            int[] fillQuant = new int[roi.Width + 5];

            for (double Y2 = 0.5; Y2 < (double)(roi.Height); Y2++)
            {
                // While load Polygon's poits we find all cross-points 
                // with Y line. Then we sort them and makes some checks,
                // then making the ROI line by line.

                int nodes = 0;
                // J starts at the last vertex, so the first edge checked is the closing edge from
                // the last point back to the first.
                J = points.Length - 1;

                for (I = 0; I < points.Length; I++)
                {
                    // P1 and P2 is X and Y ends of ROI's segment

                    double PX1 = (double)points[I].X;
                    double PY1 = (double)points[I].Y;

                    double PX2 = (double)points[J].X;
                    // An edge is taken when one end is strictly below the line and the other is at
                    // or above it. Integer vertices never lie on a y + 0.5 line, and horizontal
                    // edges never qualify, so a closed outline gives an even number of crossings.
                    double PY2 = (double)points[J].Y;

                    // searching for y cross lines

                    if ((PY1 < (Double)Y2 && PY2 >= Y2) || 
                        (PY2 < (Double)Y2 && PY1 >= Y2))
                    {
                        // one crosses y

                        if (PX1 == PX2)
                        {
                            // "vertical" line
      
                            nodeX[nodes++] = (Int32)PX1;
                        }
                        else
                        {
                            // calculated X cross-line position

                            Double m = (PY2 - PY1) / (PX2 - PX1);
                            Double b = (PY1 - m * PX1);
                            // The crossing x is solved from y = m*x + b and truncated toward zero.
                            // Example for the triangle (0, 0), (6, 0), (3, 4) at row 0 (line y
                            // 0.5): the closing edge crosses at 0.375, giving 0; edge (6, 0)-(3,
                            // 4) crosses at 5.625, giving 5; the flat edge is skipped; the row run
                            // is [0, 5).
                            nodeX[nodes++] = (Int32)(((double)Y2 - b) / m);
                        }
                    }

                    J = I;
                }

                // sort found cross-points.
                for (I = 1; I < nodes; I++)
                {
                    // Insertion sort orders the crossings from left to right, so consecutive pairs
                    // bound the inside spans.
                    int item = nodeX[I];
                    int loc = I - 1;
                    while (loc >= 0 && nodeX[loc] > item)
                    {
                        nodeX[loc + 1] = nodeX[loc--];
                    }
                    nodeX[loc + 1] = item;
                }

                // make RLE line
                int FillStart = 0;
                // The leading 0 keeps the row layout shared with FillEllipse and H, where the
                // first boundary ends an empty set run.
                fillQuant[FillStart++] = 0;

                for (I = 0; I < nodes; I += 2)
                {
                    // section of the line
                    if (nodeX[I] >= roi.Width)
                    {
                        // The crossings are sorted, so once a span starts at or beyond Width, no
                        // later span can reach the mask.
                        break;
                    }

                    // Spans ending at or before 0 are skipped; the others are clipped to 0..Width
                    // and kept only if they are non-empty.
                    if (nodeX[I + 1] > 0)
                    {
                        // cutting of the beginning of the line
                        if (nodeX[I] < 0)
                        {
                            nodeX[I] = 0;
                        }
                        // cutting of the end of the line
                        if (nodeX[I + 1] > roi.Width)
                        {
                            nodeX[I + 1] = roi.Width;
                        }
                        // adding line
                        if (nodeX[I + 1] > nodeX[I])
                        {
                            fillQuant[FillStart++] = nodeX[I];
                            fillQuant[FillStart++] = nodeX[I + 1];
                        }
                    }
                }

                // adding RLE line to the region
                int cur_y = (int)Y2;
                // Stored as FillStart boundaries plus the length slot and three Width entries, as
                // in FillEllipse.
                roi.Data[cur_y] = new int[FillStart + 3 + 1];
                roi.Data[cur_y][0] = roi.Data[cur_y].Length;
                Array.Copy(fillQuant, 0, roi.Data[cur_y], 1, (int)FillStart);
                roi.Data[cur_y][FillStart + 1] = roi.Width;
                roi.Data[cur_y][FillStart + 2] = roi.Width;
                roi.Data[cur_y][FillStart + 3] = roi.Width;
            }
        }

        /// <summary>
        /// Returns a new image with buffered image content.
        /// </summary>
        internal static NBB H(int _width, int _height, bool[,] Ms,
            int Base_X, int Base_Y)
        {
            NBB NewROI = new NBB(_width, _height,
                new ImGearColorSpace(ImGearColorSpaceIDs.I), true);
            NewROI.Palette = new ImGearRGBQuad[2];
            NewROI.Palette[0].Red = NewROI.Palette[0].Green = NewROI.Palette[0].Blue = (byte)0xFF;
            NewROI.Palette[1].Red = NewROI.Palette[1].Green = NewROI.Palette[1].Blue = (byte)0x00;

            // A row has at most one boundary per column, so width + 5 entries cover any row.
            int[] fq = new int[_width + 5];

            for (int y = 0; y < _height; y++)
            {
                int FillStart = 0;
                // CurPix starts true, so a row that begins with a clear pixel records 0 first,
                // matching the leading 0 that FillEllipse and FillPolygon write.
                bool CurPix = true;

                for (int x = 0; x < _width; x++)
                {
                    // Reads the window of Ms that starts at (Base_X, Base_Y) and records each x
                    // where the value flips. Example: the row false, false, true, true, false with
                    // width 5 records 0, 2 and 4 and is stored as {7, 0, 2, 4, 5, 5, 5}.
                    if (Ms[y + Base_Y, x + Base_X] != CurPix)
                    {
                        fq[FillStart++] = x;
                        CurPix = !CurPix;
                    }
                }

                NewROI.Data[y] = new int[FillStart + 3 + 1];
                NewROI.Data[y][0] = NewROI.Data[y].Length;
                Array.Copy(fq, 0, NewROI.Data[y], 1, FillStart);
                NewROI.Data[y][FillStart + 1] = _width;
                NewROI.Data[y][FillStart + 2] = _width;
                NewROI.Data[y][FillStart + 3] = _width;
            }
            return NewROI;
        }

        /// <summary>
        /// Extends area of the state mask pixels 
        /// and adds extension in all directors in pixCount lines. 
        /// </summary>
        public void Dilate(int pixCount)
        {
            // A null mask leaves the region unchanged.
            if (maskDib == null)
            {
                return;
            }

            int Width = maskDib.Width;
            int Height = maskDib.Height;

            // A negative count acts as its absolute value.
            if (pixCount < 0)
            {
                pixCount = -pixCount;
            }

            // The grid is larger by pixCount on every side; an original pixel (x, y) lands at Ms[y
            // + pixCount, x + pixCount].
            bool[,] Ms = new bool[maskDib.Height + 2 * pixCount, maskDib.Width + 2 * pixCount];
            Array.Clear(Ms, 0, Ms.Length);

            for (int y = 0; y < Height; y++)
            {
                int[] data = maskDib.Data[y];
                if (data != null)
                {
                    // Walks the run list the way the readers do: the span [xB, xE) that ends at an
                    // odd index is set, and the walk stops once an end reaches Width.
                    for (int i = 1, xB = 0; ; )
                    {
                        int xE = data[i];
                        if ((i & 1) != 0)
                        {
                            int left = xB;
                            if (left >= Width)
                                left = Width - 1;
                            // right is the run length, cut so that the run does not pass Width.
                            int right = xE - xB;
                            if (left + right > Width)
                                right = Width - left;

                            if (right > 0)
                            {
                                // Each set run is stamped as a block of 2 * pixCount + 1 rows,
                                // widened by pixCount on each side, with the outermost pair of
                                // columns dropped in its first and last rows. Example with
                                // pixCount 1 and run [3, 5), in original coordinates: the middle
                                // row covers x 2..5, and the rows above and below cover x 3..4.
                                for (int yy = 0; yy <= 2 * pixCount; yy++)
                                {
                                    int xx, xm;
                                    if (yy == 0 || yy == 2 * pixCount)
                                    {
                                        xx = 1;
                                        xm = right + 2 * pixCount - 1;
                                    }
                                    else
                                    {
                                        xx = 0;
                                        xm = right + 2 * pixCount;
                                    }
                                    for (; xx < xm; xx++)
                                    {
                                        Ms[y + yy, xB + xx] = true;
                                    }
                                }
                            }
                        }
                        if (xE >= Width)
                            break;
                        xB = xE;
                        i++;
                    }
                }
            }

            Width += 2 * pixCount;
            Height += 2 * pixCount;
            // The grown grid becomes the new mask, and Left and Top move back by pixCount so that
            // unchanged pixels keep their page position.
            maskDib = ImGearROIMask.H(Width, Height, Ms, 0, 0);

            Left -= pixCount;
            Top -= pixCount;
        }

        public void Erode(int pixCount)
        {
            // A null mask leaves the region unchanged.
            if (maskDib == null)
            {
                return;
            }

            if (pixCount < 0)
            {
                pixCount = -pixCount;
            }

            int Width = maskDib.Width;
            int Height = maskDib.Height;
            // Unpacks the run lists into a full-size grid of set pixels.
            bool[,] Ms = new bool[Height, Width];
            Array.Clear(Ms, 0, Ms.Length);

            for (int y = 0; y < Height; y++)
            {
                int[] data = maskDib.Data[y];
                if (data != null)
                {
                    for (int i = 1, xB = 0; ; )
                    {
                        int xE = data[i];
                        if ((i & 1) != 0)
                        {
                            while (xB < xE)
                            {
                                Ms[y, xB++] = true;
                            }
                        }
                        if (xB >= Width)
                            break;
                        xB = xE;
                        i++;
                    }
                }
            }

            bool[,] Ns = new bool[Height, Width];
            Array.Clear(Ns, 0, Ns.Length);

            int K = 2 * pixCount;
            // Only pixels at least pixCount away from every edge are tested, since the whole
            // square around each one must lie inside the grid.
            for (int y = pixCount; y < Height - pixCount; y++)
            {
                for (int x = pixCount; x < Width - pixCount; x++)
                {
                    int yy;
                    for (yy = -pixCount; yy <= pixCount; yy++)
                    {
                        int xx;
                        for (xx = -pixCount; xx <= pixCount; xx++)
                        {
                            if (!Ms[y + yy, x + xx])
                            {
                                break;
                            }
                        }
                        if (xx <= pixCount)
                        {
                            // a pixel outside the mask was found
                            break;
                        }
                    }
                    // The searches stop at the first clear pixel. yy passes pixCount only when
                    // every row of the (2 * pixCount + 1) square was found fully set.
                    if (yy > pixCount)
                    {
                        Ns[y, x] = true;
                    }
                }
            }

            // The mask shrinks by pixCount on every side, clamped at 0. Example: a fully set 5 by
            // 5 mask with pixCount 1 becomes a fully set 3 by 3 mask read from Ns starting at (1,
            // 1), and Left and Top grow by 1.
            Width -= K;
            Height -= K;
            if (Width < 0)
            {
                Width = 0;
            }
            if (Height < 0)
            {
                Height = 0;
            }

            maskDib = ImGearROIMask.H(Width, Height, Ns, pixCount, pixCount);

            Left += pixCount;
            Top += pixCount;
        }
    }
}
//-------------------------------------------------------------------------------------
namespace A
{
    using ImageGear.Core;


    internal class JDB : KDB
    {
        /// <summary>
        /// Each new instance imports Modulus and Exponent as the public key of the static provider
        /// that all instances share.
        /// </summary>
        internal JDB()
        {
            RSAParameters parameters = new RSAParameters();
            parameters.Modulus = Modulus;
            parameters.Exponent = Exponent;
            Rsa.ImportParameters(parameters);
        }

        // Placeholder for the license public key modulus.
        private static byte[] Modulus = new byte[128];
        private static byte[] Exponent = new byte[] { 1, 0, 1 };
        private static RSACryptoServiceProvider Rsa = new RSACryptoServiceProvider();
        /// <summary>
        /// OID of the hash algorithm passed to VerifyData, resolved once from its name.
        /// </summary>
        private static string HashOid = System.Security.Cryptography.CryptoConfig.MapNameToOID(UFB.B(55421));
        /// <summary>
        /// Returns false when any value is null. Otherwise it joins the values, decodes the Base64
        /// signature and checks it against the UTF-8 bytes of the joined text with the shared key.
        /// A malformed Base64 string throws FormatException from Convert.FromBase64String instead
        /// of returning false.
        /// </summary>
        public bool E(string signatureBase64, object[] values)
        {
            foreach (object arg in values)
            {
                if (arg == null)
                {
                    return false;
                }
            }

            string text = JoinValues(values);
            object hash = ComputeHash(text);
            byte[] signature = Convert.FromBase64String(signatureBase64);
            byte[] rgb = Encoding.UTF8.GetBytes(text);
            return Rsa.VerifyData(rgb, HashOid, signature);
        }
        /// <summary>
        /// Returns the SHA-256 digest of the UTF-8 text as a byte array typed as object.
        /// </summary>
        private object ComputeHash(string text)
        {
            SHA256 sHA = SHA256.Create();
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            return sHA.ComputeHash(bytes);
        }

        /// <summary>
        /// Each value's ToString() is followed by the separator, and the last character is removed
        /// when the text ends with the separator. So for values a and 5 with a one-character
        /// separator, the result is a, separator, 5.
        /// </summary>
        private string JoinValues(object[] values)
        {
            StringBuilder stringBuilder = new StringBuilder();
            object[] array = values;
            foreach (object obj in array)
            {
                string value = obj.ToString();
                stringBuilder.Append(value).Append(UFB.B(9744));
            }
            string result = stringBuilder.ToString();
            if (result.EndsWith(UFB.B(9744)))
            {
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }
    }

    // Validation helpers. When a check fails, ImGearException is thrown
    // with the specified message.
    internal sealed class LDB
    {
        /// <summary>
        /// The private constructor means the type is used only through its static members.
        /// </summary>
        LDB()
        {

        }
        /// <summary>
        /// Checks passed value to be different from null.
        /// </summary>
        /// <param name="itemToCheck">The object to check.</param>
        public static void A(object itemToCheck)
        {
            LDB.A(itemToCheck, String.Empty);
        }

        /// <summary>
        /// Checks passed value to be different from null using specified message.
        /// </summary>
        /// <param name="itemToCheck">The object to check.</param>
        /// <param name="msg">The message to be used in exception thrown.</param>
        public static void A(object itemToCheck, String msg)
        {
            LDB.C(itemToCheck != null, msg);
        }

        /// <summary>
        /// Checks passed values to be equal.
        /// </summary>
        /// <param name="itemToCheck">Value to check.</param>
        /// <param name="expectedValue">Expected value</param>
        public static void B(object itemToCheck, object expectedValue)
        {
            LDB.B(itemToCheck, expectedValue, String.Empty);
        }

        /// <summary>
        /// Checks passed values to be equal using specified message.
        /// </summary>
        /// <param name="itemToCheck">Value to check.</param>
        /// <param name="expectedValue">Expected value</param>
        /// <param name="msg">The message to be used in exception thrown.</param>
        public static void B(object itemToCheck, object expectedValue, String msg)
        {
            // itemToCheck must be non-null because Equals is called on it; equality follows that
            // object's Equals override.
            LDB.C(itemToCheck.Equals(expectedValue), msg);
        }

        /// <summary>
        /// Returns error if passed conditions are false.
        /// </summary>
        /// <param name="conditions">Boolean value to check.</param>
        public static void C(bool conditions)
        {
            LDB.C(conditions, String.Empty);
        }

        /// <summary>
        /// Returns error if passed conditions are false using specified message.
        /// </summary>
        /// <param name="conditions">Boolean value to check.</param>
        /// <param name="msg">The message to be used in exception thrown.</param>
        public static void C(bool conditions, String msg)
        {
            // Every check in this class except F and G ends here with PARAMETER_HAS_INVALID_VALUE.
            if (!conditions)
            {
                ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, msg);
            }
        }

        /// <summary>
        /// Returns error.
        /// </summary>
        public static void D()
        {
            // Fails unconditionally with a fixed message, through E and then C.
            LDB.E(UFB.B(55434));
        }

        /// <summary>
        /// Returns error using specified message.
        /// </summary>
        /// <param name="msg">The message to be used in exception thrown.</param>
        public static void E(string msg)
        {
            LDB.C(false, msg);
        }

        /// <summary>
        /// Throws not-implemented error.
        /// </summary>
        public static void F()
        {
            // F and G without a message both end at G(string).
            LDB.G(String.Empty);
        }
        /// <summary>
        /// Throws not-implemented error.
        /// </summary>
        /// <param name="msg">Message to use with error</param>
        public static void F(string msg)
        {
            LDB.G(msg);
        }
        /// <summary>
        /// Throws not-implemented error.
        /// </summary>
        public static void G()
        {
            LDB.G(String.Empty);
        }

        /// <summary>
        /// Throws not-implemented error.
        /// </summary>
        /// <param name="msg">Message to use with error</param>
        public static void G(string msg)
        {
            // Uses NOT_IMPLEMENTED_YET rather than the invalid-parameter code that the other
            // checks use.
            ImGearException.ThrowError(ImGearErrorCodes.NOT_IMPLEMENTED_YET, msg);
        }
    }

}
