/*
 * Draws the browse-form node icons on demand. Each property read calls Tile, which paints a new
 * 16-by-16 bitmap and turns it into an Icon, so two reads of the same property give two separate
 * Icon objects. The letters are drawn text, so a kind's look changes by editing its colour and
 * letter here.
 */
using System.Drawing;

namespace ObjectivePlugin.Properties
{
    /// <summary>
    /// The browse forms' node icons, one for each kind of Objective object: a coloured tile with the kind's letter.
    /// </summary>
    internal static class Resources
    {
        internal static Icon CatalogueIcon => Tile(Color.Teal, "C");
        internal static Icon CatalogueFieldIcon => Tile(Color.CadetBlue, "t");
        internal static Icon DocumentIcon => Tile(Color.SteelBlue, "D");
        internal static Icon ElectronicObjectIcon => Tile(Color.SlateGray, "E");
        internal static Icon FileIcon => Tile(Color.SaddleBrown, "Q");
        internal static Icon FolderIcon => Tile(Color.Goldenrod, "F");
        internal static Icon GroupIcon => Tile(Color.SeaGreen, "G");
        internal static Icon KeywordLibraryIcon => Tile(Color.Purple, "L");
        internal static Icon KeywordIcon => Tile(Color.MediumOrchid, "K");
        internal static Icon LocationIcon => Tile(Color.OliveDrab, "@");
        internal static Icon RepositoryIcon => Tile(Color.DimGray, "R");
        internal static Icon UserIcon => Tile(Color.ForestGreen, "U");
        internal static Icon WorkflowIcon => Tile(Color.Firebrick, "W");

        /// <summary>
        /// Fills a 14-pixel square inset one pixel from each edge, leaving a one-pixel unpainted
        /// border. The letter is drawn in white, bold, 7-point sans serif, starting at point (2,2).
        /// </summary>
        private static Icon Tile(Color colour, string letter)
        {
            using (var bitmap = new Bitmap(16, 16))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                using (var brush = new SolidBrush(colour))
                using (var font = new Font(FontFamily.GenericSansSerif, 7f, FontStyle.Bold))
                {
                    graphics.FillRectangle(brush, 1, 1, 14, 14);
                    graphics.DrawString(letter, font, Brushes.White, 2, 2);
                }
                // The icon handle is taken from the bitmap before the using block disposes the
                // bitmap.
                return Icon.FromHandle(bitmap.GetHicon());
            }
        }
    }
}
