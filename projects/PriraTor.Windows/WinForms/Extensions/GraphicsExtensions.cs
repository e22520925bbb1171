/*
 * Builds rounded-rectangle outlines as GraphicsPath objects and draws or fills them anti-aliased.
 * Every public overload funnels into the float DrawRoundedRectangle or FillRoundedRectangle that
 * takes a RectangleEdgeFilter. Those build the path with GenerateRoundedRectangle, which hands off
 * to GenerateCapsule when the radius is too large for separate corners. Each draw call saves the
 * smoothing mode, switches to anti-aliasing and restores it, and disposes the path afterwards.
 */
using System.Drawing.Drawing2D;
using System.Drawing;
using System;

namespace PriraTor.Windows.WinForms.Extensions
{
    public static class GraphicsExtensions
    {
        /// <summary>
        /// Traces the corners clockwise from the top left, rounding only those whose flag is in
        /// filter; GraphicsPath joins each segment to the previous one with a straight line, and
        /// those lines form the four sides.
        /// </summary>
        private static GraphicsPath GenerateRoundedRectangle(
            this Graphics graphics,
            RectangleF rectangle,
            float radius,
            RectangleEdgeFilter filter)
        {
            var path = new GraphicsPath();

            // A non-positive radius or an empty filter gives a plain rectangle.
            if (radius <= 0.0F || filter == RectangleEdgeFilter.None)
            {
                path.AddRectangle(rectangle);
                path.CloseFigure();
                return path;
            }

            // A radius at or above half the shorter side leaves no straight edge between arcs, so
            // the shape becomes a capsule; e.g. 40x20 with radius 10 meets 10 >= 10. The unused
            // path is disposed first.
            if (radius >= (Math.Min(rectangle.Width, rectangle.Height)) / 2.0)
            {
                path.Dispose();
                return graphics.GenerateCapsule(rectangle);
            }
            // The arc box is a diameter-sized square moved to each corner in turn; with radius 5
            // it is 10x10 at the rectangle's top left.
            var diameter = radius * 2.0F;
            SizeF sizeF = new SizeF(diameter, diameter);
            RectangleF arc = new RectangleF(rectangle.Location, sizeF);

            // top left arc
            if ((RectangleEdgeFilter.TopLeft & filter) == RectangleEdgeFilter.TopLeft)
            {
                // GDI+ angles run clockwise from the positive x axis, so 180 to 270 is the
                // top-left quarter circle.
                path.AddArc(arc, 180, 90);
            }
            else
            {
                // Unrounded corner: two lines meeting at the square corner point instead of an
                // arc.
                path.AddLine(arc.X, arc.Y + arc.Height, arc.X, arc.Y);
                path.AddLine(arc.X, arc.Y, arc.X + arc.Width, arc.Y);
            }

            // top right arc
            arc.X = rectangle.Right - diameter;
            // arc.X now places the box at the top right; each flag is tested with a bitwise AND,
            // so combined filter values work.
            if ((RectangleEdgeFilter.TopRight & filter) == RectangleEdgeFilter.TopRight)
            {
                path.AddArc(arc, 270, 90);
            }
            else
            {
                path.AddLine(arc.X, arc.Y, arc.X + arc.Width, arc.Y);
                path.AddLine(arc.X + arc.Width, arc.Y + arc.Height, arc.X + arc.Width, arc.Y);
            }

            // bottom right arc
            arc.Y = rectangle.Bottom - diameter;
            // arc.Y now places the box at the bottom right, so the arc runs from the right side
            // (0) down to the bottom (90).
            if ((RectangleEdgeFilter.BottomRight & filter) == RectangleEdgeFilter.BottomRight)
            {
                path.AddArc(arc, 0, 90);
            }
            else
            {
                path.AddLine(arc.X + arc.Width, arc.Y, arc.X + arc.Width, arc.Y + arc.Height);
                path.AddLine(arc.X, arc.Y + arc.Height, arc.X + arc.Width, arc.Y + arc.Height);
            }

            // bottom left arc
            arc.X = rectangle.Left;
            if ((RectangleEdgeFilter.BottomLeft & filter) == RectangleEdgeFilter.BottomLeft)
            {
                path.AddArc(arc, 90, 90);
            }
            else
            {
                path.AddLine(arc.X + arc.Width, arc.Y + arc.Height, arc.X, arc.Y + arc.Height);
                path.AddLine(arc.X, arc.Y + arc.Height, arc.X, arc.Y);
            }

            // Closing the figure adds the final left edge back to the starting point.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Builds a shape with two half-circle ends whose diameter is the shorter side; e.g. a
        /// 100x20 rectangle at the origin gets arcs in the 20x20 boxes at x 0 and x 80, joined by
        /// the top and bottom lines.
        /// </summary>
        private static GraphicsPath GenerateCapsule(this Graphics graphics, RectangleF rectangle)
        {
            var path = new GraphicsPath();
            try
            {
                // check orientation
                if (rectangle.Width > rectangle.Height)
                {
                    // landscape
                    float diameter = rectangle.Height;
                    SizeF sizeF = new SizeF(diameter, diameter);
                    RectangleF arc = new RectangleF(rectangle.Location, sizeF);
                    // The left half-circle sweeps 180 degrees from the bottom (90) through the
                    // left to the top.
                    path.AddArc(arc, 90, 180);
                    arc.X = rectangle.Right - diameter;
                    path.AddArc(arc, 270, 180);
                }
                else if (rectangle.Width < rectangle.Height)
                {
                    // portrait
                    float diameter = rectangle.Width;
                    SizeF sizeF = new SizeF(diameter, diameter);
                    RectangleF arc = new RectangleF(rectangle.Location, sizeF);
                    // Portrait: the top half-circle runs from the left (180) over the top, then
                    // the bottom one from the right (0).
                    path.AddArc(arc, 180, 180);
                    arc.Y = rectangle.Bottom - diameter;
                    path.AddArc(arc, 0, 180);
                }
                else
                {
                    // square -> ellipse
                    path.AddEllipse(rectangle);
                }
            }
            catch
            {
                // If building the arcs throws, the path falls back to an ellipse in the same
                // rectangle; the figure is closed either way.
                path.AddEllipse(rectangle);
            }
            finally
            {
                path.CloseFigure();
            }
            return path;
        }

        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, float x, float y, float width, float height, float radius, RectangleEdgeFilter filter)
        {
            RectangleF rectF = new RectangleF(x, y, width, height);
            using (var path = graphics.GenerateRoundedRectangle(rectF, radius, filter))
            {
                // Smoothing mode is restored after drawing so the caller's Graphics keeps its own
                // setting.
                var mode = graphics.SmoothingMode;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.DrawPath(pen, path);
                graphics.SmoothingMode = mode;
            }
        }

        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, float x, float y, float width, float height, float radius)
        {
            // Without a filter every corner is rounded.
            graphics.DrawRoundedRectangle(pen, x, y, width, height, radius, RectangleEdgeFilter.All);
        }

        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, int x, int y, int width, int height, int radius)
        {
            // Integer values are widened to float, and this call picks the float overload without
            // a filter.
            graphics.DrawRoundedRectangle(pen, Convert.ToSingle(x), Convert.ToSingle(y), Convert.ToSingle(width), Convert.ToSingle(height), Convert.ToSingle(radius));
        }

        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, Rectangle rectangle, int radius, RectangleEdgeFilter filter)
        {
            // Integer rectangle coordinates convert to float implicitly, selecting the float
            // overload with a filter.
            graphics.DrawRoundedRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, radius, filter);
        }

        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, Rectangle rectangle, int radius)
        {
            graphics.DrawRoundedRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, radius, RectangleEdgeFilter.All);
        }

        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, RectangleF rectangle, int radius, RectangleEdgeFilter filter)
        {
            graphics.DrawRoundedRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, radius, filter);
        }

        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, RectangleF rectangle, int radius)
        {
            graphics.DrawRoundedRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, radius, RectangleEdgeFilter.All);
        }

        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, float x, float y, float width, float height, float radius, RectangleEdgeFilter filter)
        {
            RectangleF rectF = new RectangleF(x, y, width, height);
            using (var path = graphics.GenerateRoundedRectangle(rectF, radius, filter))
            {
                // Same save, anti-alias and restore of the smoothing mode as in
                // DrawRoundedRectangle.
                var smoothing_mode = graphics.SmoothingMode;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.FillPath(brush, path);
                graphics.SmoothingMode = smoothing_mode;
            }
        }

        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, float x, float y, float width, float height, float radius)
        {
            graphics.FillRoundedRectangle(brush, x, y, width, height, radius, RectangleEdgeFilter.All);
        }

        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, int x, int y, int width, int height, int radius)
        {
            graphics.FillRoundedRectangle(brush, Convert.ToSingle(x), Convert.ToSingle(y), Convert.ToSingle(width), Convert.ToSingle(height), Convert.ToSingle(radius));
        }

        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, Rectangle rectangle, int radius, RectangleEdgeFilter filter)
        {
            graphics.FillRoundedRectangle(brush, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, radius, filter);
        }

        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, Rectangle rectangle, int radius)
        {
            graphics.FillRoundedRectangle(brush, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, radius, RectangleEdgeFilter.All);
        }

        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, RectangleF rectangle, int radius, RectangleEdgeFilter filter)
        {
            graphics.FillRoundedRectangle(brush, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, radius, filter);
        }

        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, RectangleF rectangle, int radius)
        {
            graphics.FillRoundedRectangle(brush, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, radius, RectangleEdgeFilter.All);
        }
    }
}
