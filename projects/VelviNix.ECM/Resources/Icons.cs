using System.Drawing;
using System.Drawing.Drawing2D;

namespace PriraTor.Connectors.VelviNix.Ecm.Resources
{
    /// <summary>
    /// The small button images of the search forms, drawn once: a chevron up (collapse), a chevron down (expand),
    /// a cross (remove) and a plus (add).
    /// </summary>
    internal static class Icons
    {
        public static Image Collapse { get; } = Draw(new[] { new Point(4, 10), new Point(8, 6), new Point(12, 10) });

        public static Image Expand { get; } = Draw(new[] { new Point(4, 6), new Point(8, 10), new Point(12, 6) });

        public static Image Remove { get; } = Draw(new[] { new Point(4, 4), new Point(12, 12) }, new[] { new Point(12, 4), new Point(4, 12) });

        public static Image Add { get; } = Draw(new[] { new Point(8, 3), new Point(8, 13) }, new[] { new Point(3, 8), new Point(13, 8) });

        private static Image Draw(params Point[][] lines)
        {
            var image = new Bitmap(16, 16);
            using (var graphics = Graphics.FromImage(image))
            using (var pen = new Pen(Color.FromArgb(64, 64, 64), 2))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                foreach (var line in lines)
                {
                    graphics.DrawLines(pen, line);
                }
            }
            return image;
        }
    }
}
