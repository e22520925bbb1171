using System;
using System.Drawing;

namespace PriraTor.Drawing.Extensions
{
    /// <summary>Placing one rectangle within another.</summary>
    public static class RectangleExtensions
    {
        /// <summary>The rectangle, same size, centred on the outer one (it overflows both sides alike when larger).</summary>
        public static Rectangle CenterWithin(this Rectangle rect, Rectangle outer_rect)
        {
            return new Rectangle(
                outer_rect.Left + ((outer_rect.Width - rect.Width) / 2),
                outer_rect.Top + ((outer_rect.Height - rect.Height) / 2),
                rect.Width,
                rect.Height);
        }

        /// <summary>
        /// The rectangle moved, and shrunk where it is larger, so that it lies inside the outer one.
        /// </summary>
        public static Rectangle ClampWithin(this Rectangle rect, Rectangle outer_rect)
        {
            int width = Math.Min(rect.Width, outer_rect.Width);
            int height = Math.Min(rect.Height, outer_rect.Height);
            int x = Math.Max(outer_rect.Left, Math.Min(rect.Left, outer_rect.Right - width));
            int y = Math.Max(outer_rect.Top, Math.Min(rect.Top, outer_rect.Bottom - height));
            return new Rectangle(x, y, width, height);
        }
    }
}
