using System.Drawing;

namespace PriraTor.Drawing.Extensions
{
    public static class PointExtensions
    {
        /// <summary>True when the point lies inside the rectangle (its right and bottom edges excluded).</summary>
        public static bool IsWithin(this Point point, Rectangle rect)
        {
            return rect.Contains(point);
        }
    }
}
