using System.Windows.Forms;
using System.Drawing;
using System;
using System.ComponentModel;

namespace PriraTor.Windows.WinForms.Controls.DataGridViews;

public class StyledDataGridView : DataGridView
{
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DataGridViewStyle EnabledStyle { get; set; } = null;

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DataGridViewStyle DisabledStyle { get; set; } = null;
    /// <summary>
    /// The constructor sets this to true, so that is the effective default.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ClearCurrentCellOnDisable { get; set; } = false;

    public StyledDataGridView()
    {
        RowHeaderStyle = DataGridRowHeaderStyles.RegularStyle;
        AutoSelectEditMode = false;
        ClearCurrentCellOnDisable = true;
    }

    [Category("Appearance")]
    [Description(@"Gets or sets the custom style to use for the row header column")]
    [DefaultValue(DataGridRowHeaderStyles.RegularStyle)]
    public DataGridRowHeaderStyles RowHeaderStyle { get; set; }

    [Category("Behavior")]
    [Description(@"Gets or sets whether the edit mode should be changed depending on the type of cell")]
    [DefaultValue(false)]
    public bool AutoSelectEditMode { get; set; }

    protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
    {
        // Row numbers are drawn only for the two tight styles. Other styles use the standard
        // header painting.
        if (RowHeaderStyle == DataGridRowHeaderStyles.AllRowNumbersTight ||
            RowHeaderStyle == DataGridRowHeaderStyles.VisibleRowNumbersTight)
        {
            // Paint the cell header (incl. the arrow for the current row)
            e.PaintHeader(DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentBackground);

            // Get row count, allowing for a new row (if exists this is always the last row)
            var rowCount = RowCount;
            // The new-row placeholder is excluded so it gets no number.
            if (AllowUserToAddRows)
                rowCount--;

            if (e.RowIndex < rowCount)
            {
                using (var stringFormat = new StringFormat())
                using (var font = new Font(this.Font.FontFamily, this.Font.SizeInPoints, FontStyle.Regular, GraphicsUnit.Point))
                {
                    // Draw the row number
                    var bounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, this.RowHeadersWidth, e.RowBounds.Height);

                    // Numbers shown are one-based.
                    var rowNumber = (e.RowIndex + 1);

                    if (RowHeaderStyle == DataGridRowHeaderStyles.VisibleRowNumbersTight)
                    {
                        // NOTE: We always need to start from the first ever row in order to not count where RowIndex is a hidden row
                        for (int rowPosition = 0; rowPosition <= e.RowIndex; rowPosition++)
                        {
                            if (!Rows[rowPosition].Visible)
                                rowNumber--;
                        }
                    }

                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(rowNumber.ToString(), font, SystemBrushes.ControlText, bounds, stringFormat);
                }
            }

            // The header width becomes twice the wider of the first and last displayed numbers.
            // For example, if rows 98 to 120 are shown, the width is twice the width of "120".
            if (FirstDisplayedCell != null)
            {
                var firstRowNumber = FirstDisplayedCell.RowIndex + 1;
                var lastRowNumber = firstRowNumber + DisplayedRowCount(true) - 1;
                var firstRowNumberWidth = TextRenderer.MeasureText(firstRowNumber.ToString(), Font).Width;
                var lastRowNumberWidth = TextRenderer.MeasureText(lastRowNumber.ToString(), Font).Width;
                this.RowHeadersWidth = Math.Max(firstRowNumberWidth, lastRowNumberWidth) * 2;
            }
        }

        base.OnRowPostPaint(e);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        if (AutoSelectEditMode)
        {
            // Exclude row headers and empty rows
            var hitTest = this.HitTest(e.X, e.Y);
            // Only a left click on a cell switches to EditOnEnter. A right click on a cell leaves
            // the mode as it is.
            if (hitTest.Type == DataGridViewHitTestType.Cell)
            {
                if (e.Button == MouseButtons.Left && EditMode != DataGridViewEditMode.EditOnEnter)
                {
                    EditMode = DataGridViewEditMode.EditOnEnter;
                }
            }
            else
            {
                if (EditMode != DataGridViewEditMode.EditOnKeystrokeOrF2)
                {
                    EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                    EndEdit(); // Required because we're changing edit modes during user interaction
                }
            }
        }

        // The mode is changed before base handling, so this same click already uses the new mode.
        base.OnMouseDown(e);
    }

    protected override void OnEnabledChanged(EventArgs e)
    {
        // Extract the grid enabled style so that we can return it after changing it back
        try
        {
            // This is captured only once, on the first change, so colours applied while the grid
            // is disabled are never taken as the enabled look. Failures are swallowed so styling
            // never blocks the state change.
            EnabledStyle ??= DataGridViewExtensions.ExtractEnabledStyle(this);
        }
        catch
        {
            // ignore style issues
        }

        try
        {
            // And change the grid style based on it's current enabled state
            DataGridViewExtensions.ApplyEnabledStyle(this, EnabledStyle, DisabledStyle);
        }
        catch
        {
            // ignore style issues
        }

        // Prevent cell editing once grid disabled (while user interacting with grid, such as a mouse-down cell click).
        // Also fixes initial table column sort being buggy when grid is initially disabled.
        try
        {
            if (!Enabled && ClearCurrentCellOnDisable)
                CurrentCell = null; // Deselects the cell and prevents any future editing
        }
        catch
        {
            // ignore style issues
        }

        // Base is called last, so EnabledChanged subscribers see the grid already restyled.
        base.OnEnabledChanged(e);
    }
}
