/*
 * Turns a flat int array of path elements into text accumulated in F. H walks the array with the
 * shared position cursor. Each element starts with a type code followed by fixed-point
 * coordinates, which are mapped through transformer.D and written as formatted numbers after BVC.B
 * command tokens. Lines and curves are written as offsets from currentPoint; moves and rectangles
 * are written as absolute points. startPoint lets a close return to the last move. R appends a
 * closed four-corner outline to the same buffer without reading the array.
 */
using ImageGear.Core;
using ImageGear.Formats.PDF;
using System.Text;
namespace A
{
    internal class BUC
    {
        /// <summary>
        /// Scratch buffer for up to four transformed points, filled by ReadPoints and
        /// ReadRectangle; no element may read more than four.
        /// </summary>
        private ImGearDoublePoint[] points = new ImGearDoublePoint[4];
        private int[] elements;
        /// <summary>
        /// Read cursor into elements, shared by H and the read helpers. Each read advances it, and
        /// H does not reset it.
        /// </summary>
        private int position;
        private ImGearDoublePoint currentPoint;
        private ImGearDoublePoint startPoint;
        
        /// <summary>
        /// Output buffer. H and R both append to it, and H returns its full contents, including
        /// anything R wrote earlier.
        /// </summary>
        internal StringBuilder F;
        
        private WTC transformer;
        
        public BUC(int[] elements, WTC transformer)
        {
            this.elements = elements;
            this.transformer = transformer;
            this.F = new StringBuilder(1024);
        }

        /// <summary>
        /// Processes elements until the cursor reaches the end. The do-while reads at least one
        /// element, so the array must not be empty. previous starts at CLOSE_PATH, so the first
        /// line or curve always writes its token, while a run of the same type shares one token.
        /// Types without a case consume only their type code.
        /// </summary>
        public string H(bool isVectorObject)
        {
            this.currentPoint.X = 0.0;
            this.currentPoint.Y = 0.0;
            ImGearPDEPathElementType previous = ImGearPDEPathElementType.CLOSE_PATH;
            do
            {
                ImGearPDEPathElementType elementType = (ImGearPDEPathElementType)(this.elements[this.position++]);
                switch (elementType)
                {
                    
                    case ImGearPDEPathElementType.CLOSE_PATH:
                        {
                            this.F.Append(BVC.B(29433));
                            this.currentPoint = this.startPoint;
                            break;
                        }
                    case ImGearPDEPathElementType.CURVE_TO:
                        {
                            if (previous != ImGearPDEPathElementType.CURVE_TO)
                            {
                                this.F.Append(BVC.B(29438));
                            }
                            // The origin is captured before ReadPoints moves currentPoint to the
                            // last of the three points, so all three offsets share the element's
                            // starting point.
                            this.AppendRelativePoints(3, this.currentPoint);
                            break;
                        }
                    case ImGearPDEPathElementType.CURVE_TO_V:
                        {
                            if (previous != ImGearPDEPathElementType.CURVE_TO_V)
                            {
                                this.F.Append(BVC.B(29438));
                            }
                            // The first control point equals the current point, so this always
                            // writes 0 and 0 before the two points that are read.
                            this.AppendDelta(this.currentPoint, this.currentPoint);
                            this.AppendRelativePoints(2, this.currentPoint);
                            break;
                        }
                    case ImGearPDEPathElementType.CURVE_TO_Y:
                        {
                            this.F.Append(BVC.B(3090));
                            // Two absolute points are read. currentPoint, now the second of them,
                            // is then written again, so the end point appears twice.
                            this.AppendAbsolutePoints(2);
                            this.AppendPoint(this.currentPoint);
                            break;
                        }
                    case ImGearPDEPathElementType.LINE_TO:
                        {
                            if (previous != ImGearPDEPathElementType.LINE_TO)
                            {
                                this.F.Append(BVC.B(29441));
                            }
                            // Offsets are taken from the point where the element starts; for
                            // example, from (10,20), a line to (15,18) writes 5 and -2.
                            this.AppendRelativePoints(1, this.currentPoint);
                            break;
                        }
                    case ImGearPDEPathElementType.MOVE_TO:
                        {
                            this.F.Append(BVC.B(2254));
                            this.AppendAbsolutePoints(1);
                            // Recorded so that CLOSE_PATH can move currentPoint back here.
                            this.startPoint = this.currentPoint;
                            break;
                        }
                    case ImGearPDEPathElementType.RECT:
                        {
                            // A rectangle writes its four corners as absolute points and leaves
                            // the first corner as both the start point and the current point.
                            this.ReadRectangle();
                            this.startPoint = this.points[0];
                            this.F.Append(BVC.B(2254));
                            this.AppendPoint(this.points[0]);
                            this.F.Append(BVC.B(3105));
                            this.AppendPoint(this.points[1]);
                            this.AppendPoint(this.points[2]);
                            this.AppendPoint(this.points[3]);
                            this.F.Append(BVC.B(29444));
                            this.currentPoint = this.points[0];
                            break;
                        }
                    
                }
                previous = elementType;
            }
            while (this.position < this.elements.GetLength(0));
            return this.F.ToString();
        }
        
        private void AppendRelativePoints(int count, ImGearDoublePoint origin)
        {
            this.ReadPoints(count);
            this.WriteRelativePoints(count, origin);
        }
        
        private void AppendAbsolutePoints(int count)
        {
            this.ReadPoints(count);
            this.WriteAbsolutePoints(count);
        }
        
        /// <summary>
        /// Each point consumes two ints, H then V. currentPoint ends at the last point read, so
        /// count must be at least 1.
        /// </summary>
        private void ReadPoints(int count)
        {
            ImGearPDFFixedPoint fixedPoint = new ImGearPDFFixedPoint();
            for (int i = 0; i < count; i++)
            {
                fixedPoint.H = this.elements[this.position++];
                fixedPoint.V = this.elements[this.position++];
                this.points[i] = transformer.D(fixedPoint, false);
            }
            this.currentPoint = this.points[count - 1];
        }
        
        private void ReadRectangle()
        {
            // Width and height are added to h and v before transformation, giving the corners
            // (h,v), (h+w,v), (h+w,v+h) and (h,v+h), in that order.
            int h = this.elements[this.position++];
            int v = this.elements[this.position++];
            int width = this.elements[this.position++];
            int height = this.elements[this.position++];
            this.points[0] = transformer.D(new ImGearPDFFixedPoint(h, v), false);
            this.points[1] = transformer.D(new ImGearPDFFixedPoint(h + width, v), false);
            this.points[2] = transformer.D(new ImGearPDFFixedPoint(h + width, v + height), false);
            this.points[3] = transformer.D(new ImGearPDFFixedPoint(h, v + height), false);
        }
        
        private void WriteRelativePoints(int count, ImGearDoublePoint origin)
        {
            for (int i = 0; i < count; i++)
            {
                this.AppendDelta(this.points[i], origin);
            }
        }
        
        private void WriteAbsolutePoints(int count)
        {
            for (int i = 0; i < count; i++)
            {
                this.AppendPoint(this.points[i]);
            }
        }
        
        private void AppendPoint(ImGearDoublePoint point)
        {
            this.AppendNumber(point.X);
            this.AppendNumber(point.Y);
        }
        
        private void AppendNumber(double value)
        {
            // The invariant culture keeps the decimal separator fixed regardless of the thread's
            // culture, and every number is followed by the BVC.B(16772) separator.
            this.F.AppendFormat(value.ToString(BVC.B(4508), System.Globalization.CultureInfo.InvariantCulture));
            this.F.Append(BVC.B(16772));
        }
        
        private void AppendDelta(ImGearDoublePoint point, ImGearDoublePoint origin)
        {
            this.AppendNumber(point.X - origin.X);
            this.AppendNumber(point.Y - origin.Y);
        }
        
        /// <summary>
        /// Writes the corners in the order 1, 2, 4, 3 and back to 1, so corner3 and corner4 are
        /// swapped relative to their parameter order. currentPoint and startPoint are left
        /// untouched.
        /// </summary>
        internal void R(ImGearDoublePoint corner1, ImGearDoublePoint corner2, ImGearDoublePoint corner3, ImGearDoublePoint corner4)
        {
            this.F.Append(BVC.B(2254));
            this.AppendPoint(corner1);
            this.F.Append(BVC.B(3105));
            this.AppendPoint(corner2);
            this.F.Append(BVC.B(3105));
            this.AppendPoint(corner4);
            this.F.Append(BVC.B(3105));
            this.AppendPoint(corner3);
            this.F.Append(BVC.B(3105));
            this.AppendPoint(corner1);
            this.F.Append(BVC.B(29433));
        }
    }
}
