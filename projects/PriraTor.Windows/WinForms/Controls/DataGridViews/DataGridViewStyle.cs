/*
 * Groups seven colours for a grid's column headers, row headers, cells and background. The two
 * static defaults build a new instance on every read, so a caller can change the returned object
 * without affecting later defaults.
 */
using System.Drawing;

namespace PriraTor.Windows.WinForms.Controls.DataGridViews;

public class DataGridViewStyle
{
    public Color ColumnHeaderTextColour { get; set; }
    public Color ColumnHeaderBackColour { get; set; }
    public Color RowHeaderTextColour { get; set; }
    public Color RowHeaderBackColour { get; set; }
    public Color CellTextColour { get; set; }
    public Color CellBackColour { get; set; }
    public Color GridBackgroundColour { get; set; }

    /// <summary>
    /// Enabled default: control text on the window background, for all four areas.
    /// </summary>
    public static DataGridViewStyle DefaultEnabledStyle =>
        new()
        {
            ColumnHeaderTextColour = SystemColors.ControlText,
            RowHeaderTextColour = SystemColors.ControlText,
            CellTextColour = SystemColors.ControlText,

            ColumnHeaderBackColour = SystemColors.Window,
            RowHeaderBackColour = SystemColors.Window,
            CellBackColour = SystemColors.Window,
            GridBackgroundColour = SystemColors.Window
        };

    /// <summary>
    /// Disabled default: grey text on the control background, so the grid reads as inactive.
    /// </summary>
    public static DataGridViewStyle DefaultDisabledStyle =>
        new()
        {
            ColumnHeaderTextColour = SystemColors.GrayText,
            RowHeaderTextColour = SystemColors.GrayText,
            CellTextColour = SystemColors.GrayText,

            ColumnHeaderBackColour = SystemColors.Control,
            RowHeaderBackColour = SystemColors.Control,
            CellBackColour = SystemColors.Control,
            GridBackgroundColour = SystemColors.Control
        };
}
