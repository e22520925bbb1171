using System.Drawing;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Resources
{
    /// <summary>The browse trees' node icons: a 16x16 tile of the kind's colour with its initial.</summary>
    internal static class Icons
    {
        public static Icon CatalogueIcon => Make(Color.SteelBlue, "C");
        public static Icon CatalogueFieldIcon => Make(Color.CadetBlue, "f");
        public static Icon DocumentIcon => Make(Color.White, "D");
        public static Icon ElectronicObjectIcon => Make(Color.LightGray, "E");
        public static Icon FileIcon => Make(Color.Tan, "F");
        public static Icon FolderIcon => Make(Color.Goldenrod, "");
        public static Icon GroupIcon => Make(Color.MediumPurple, "G");
        public static Icon KeywordIcon => Make(Color.LightGreen, "k");
        public static Icon KeywordLibraryIcon => Make(Color.SeaGreen, "K");
        public static Icon LocationIcon => Make(Color.IndianRed, "L");
        public static Icon RepositoryIcon => Make(Color.DimGray, "R");
        public static Icon UserIcon => Make(Color.LightSkyBlue, "U");
        public static Icon WorkflowIcon => Make(Color.Orange, "W");

        private static Icon Make(Color colour, string initial)
        {
            using (var bitmap = new Bitmap(16, 16))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.Transparent);
                    using (var brush = new SolidBrush(colour))
                        graphics.FillRectangle(brush, 1, 2, 14, 12);
                    graphics.DrawRectangle(Pens.Black, 1, 2, 13, 11);
                    using (var font = new Font(FontFamily.GenericSansSerif, 7f))
                        graphics.DrawString(initial, font, Brushes.Black, 3, 2);
                }
                return Icon.FromHandle(bitmap.GetHicon());
            }
        }
    }
}
