/*
 * Parses a legacy resize text value into ResizeSettings, picking the mode from the text's shape.
 * Two comma-separated parts are read as pixels, DPI or inches. A single number is a percentage
 * with the ratio locked, and any other text is a paper size name.
 */
using PriraTor.Configuration.Models;
using PriraTor.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;

namespace PriraTor.Settings.Serialisers.IniSerialisers.LegacyUpgrades;
public class LegacyResizeSettingsParser
{
    internal static ResizeSettings ParseFromString(string resize_value)
    {
        // Percentage is the mode returned for a null or empty value, which skips all parsing.
        var resize = new ResizeSettings { ResizeMode = ResizeUnits.Percentage };
        if (!string.IsNullOrEmpty(resize_value))
        {
            if (resize_value.Contains(','))
            {
                // Each part loses one trailing non-digit, so "800p,600p" gives 800 and 600. Text
                // with a comma always splits into at least two parts, and a part that fails to
                // parse, such as an empty one, becomes zero.
                var resize_values = resize_value.Split(',').Select(i => Regex.Replace(i, @"\D$", string.Empty)).ToArray();
                // The letter test runs on the whole text and checks p before d, so a value with
                // both is read as pixels; a value with neither, such as "8.5,11", is read as
                // inches.
                if (resize_value.Contains("p", StringComparison.CurrentCultureIgnoreCase))
                {
                    resize.ResizeMode = ResizeUnits.Pixel;
                    resize.ResizeWidth = int.TryParse(resize_values[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out int w) ? w : 0;
                    resize.ResizeHeight = int.TryParse(resize_values[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out int h) ? h : 0;
                    resize.ResizeLockRatio = false;
                    resize.RescaleDpi = false;
                }
                else if (resize_value.Contains("d", StringComparison.CurrentCultureIgnoreCase))
                {
                    resize.ResizeMode = ResizeUnits.Percentage;
                    resize.ResizeLockRatio = false;
                    resize.RescaleDpi = true;
                    resize.RescaleDpiHorizontal = int.TryParse(resize_values[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out int dpih) ? dpih : 0;
                    resize.RescaleDpiVertical = int.TryParse(resize_values[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out int dpiv) ? dpiv : 0;
                }
                else
                {
                    resize.ResizeMode = ResizeUnits.Inch;
                    resize.ResizeWidth = decimal.TryParse(resize_values[0], NumberStyles.Number, CultureInfo.InvariantCulture, out decimal w) ? w : decimal.Zero;
                    resize.ResizeHeight = decimal.TryParse(resize_values[1], NumberStyles.Number, CultureInfo.InvariantCulture, out decimal h) ? h : decimal.Zero;
                    resize.ResizeLockRatio = false;
                    resize.RescaleDpi = false;
                }
            }
            else if (decimal.TryParse(resize_value.Replace("%", string.Empty), out _))
            {
                // A single number with percent signs removed sets both width and height, so "50%"
                // gives 50 by 50 with the ratio locked.
                resize.ResizeMode = ResizeUnits.Percentage;
                resize.ResizeWidth = decimal.TryParse(resize_value.Replace("%", string.Empty), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal v) ? v : decimal.Zero;
                resize.ResizeHeight = resize.ResizeWidth;
                resize.ResizeLockRatio = true;
                resize.RescaleDpi = false;
            } else {
                // Any other text, such as "A4", is looked up as a paper size name.
                resize.ResizeMode = ResizeUnits.PaperSize;
                resize.PaperSize = StandardPaperSizes.GetPaperSizeFromName(resize_value);
            }
        }
        return resize;
    }
}
