using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PriraTor.Windows.WinForms.Controls.DataGridViews;

public static class DataGridViewExtensions
{
    /// <summary>
    /// If there are rows currently selected, returns the selected rows.
    /// If there are no rows selected, then return the current row.
    /// </summary>
    /// <param name="exclude_new_row">Excludes the new row placeholder if the current row is the new row placeholder</param>
    /// <returns>
    /// Empty if no rows selected and there is no current row or the current row is an excluded new row placeholder; otherwise the selected rows or the current row if there are no rows selected
    /// </returns>
    public static IEnumerable<DataGridViewRow> GetSelectedRowsOrCurrent(this DoubleBufferedDataGridView data_grid_view, int current_row_index, bool exclude_new_row = true)
    {
        if (data_grid_view.SelectedRows.Count > 0)
        {
            return data_grid_view.SelectedRows.Cast<DataGridViewRow>();
        }
        // current_row_index comes from the caller, and -1 means there is no current row.
        if (current_row_index > -1 && (!exclude_new_row || !data_grid_view.Rows[current_row_index].IsNewRow))
        {
            return Enumerable.Repeat(data_grid_view.Rows[current_row_index], 1);
        }
        return Enumerable.Empty<DataGridViewRow>();
    }

    /// <summary>
    /// Move the given rows to the move_to index position crossing all rows of non-moved row indices
    /// </summary>
    public static void MoveRows(this DoubleBufferedDataGridView data_grid_view, IEnumerable<DataGridViewRow> rows, int move_to)
    {
        // The upper bound keeps move_to below the last row index, so the last row is never a
        // target.
        if (rows.Any() && move_to > -1 && move_to < data_grid_view.RowCount - 1 && rows.First().Index != move_to)
        {
            ControlUtil.SuspendDrawing(data_grid_view);
            try
            {
                // Every row is removed before any is inserted, so move_to counts positions among
                // the rows that stay.
                foreach (var row in rows)
                {
                    data_grid_view.Rows.Remove(row);
                }

                // RowCount has shrunk by the removed rows. With 10 rows and 3 moved to 8, RowCount
                // drops to 7 and move_to is clamped to 6.
                if (move_to > data_grid_view.RowCount - 1)
                {
                    move_to = data_grid_view.RowCount - 1;
                }

                foreach (var row in rows)
                {
                    // Rows are inserted one after another in enumeration order, so the moved block
                    // keeps that order.
                    data_grid_view.Rows.Insert(move_to++, row);
                }
            }
            finally
            {
                // Drawing resumes even if Remove or Insert throws.
                ControlUtil.ResumeDrawing(data_grid_view);
            }
        }
    }

    public static void ReplaceCell(this DataGridView data_grid_view, int column_index, int row_index, DataGridViewCell cell)
    {
        //Keep the underlying cells - helps if Cell is derived from DataGridViewComboBoxCell and we need to manually reset the drop down
        var old_cell = data_grid_view[column_index, row_index];
        data_grid_view[column_index, row_index] = cell;
        // Reassigning the same instance must not dispose the cell that stays in the grid.
        if (cell != old_cell)
        {
            old_cell?.Dispose();
        }
    }

    /// <summary>
    /// Resize the Datagridview height to fit all the Rows without Scrollbars.
    /// Note: Currently doesn't consider multiline rows. 
    /// </summary>
    /// <param name="grid">PLEASE READ DOC!!! Datagridview</param>
    public static void AutoSizeDataGridViewHeight(this System.Windows.Forms.DataGridView grid, int row_limit = -1, int max_height = -1, bool reserve_hscroll_height = true)
    {
        int dataGridHeight = 0;
        if (grid.ColumnHeadersVisible)
        {
            dataGridHeight += grid.ColumnHeadersHeight;
        }

        //Keep the HScrollHeight if we might have an hscroll
        if ((grid.ScrollBars & ScrollBars.Horizontal) == ScrollBars.Horizontal)
        {
            // If no HScrollBar child exists, the bar counts as hidden.
            bool visible = reserve_hscroll_height || (grid.Controls.OfType<HScrollBar>().FirstOrDefault()?.Visible ?? false);
            if (visible)
            {
                dataGridHeight += SystemInformation.HorizontalScrollBarHeight;
            }
        }
        if (row_limit < 0 || row_limit > grid.RowCount)
        {
            row_limit = grid.RowCount;
        }

        // Hidden rows within row_limit count toward the limit but add no height.
        dataGridHeight += Enumerable.Range(0, row_limit).Where(i => grid.Rows[i].Visible).Sum(i => grid.Rows[i].Height);

        //Should always be 1
        dataGridHeight += 2 * SystemInformation.BorderSize.Height;

        if (grid.EnableHeadersVisualStyles)
        {
            dataGridHeight++;
        }

        // Drops one row per recursive call until the height fits or one row is left. With a 23
        // header, 17 scroll bar, ten 22-high rows, 2 border and 1 extra, the total is 263; a max
        // of 200 ends at 7 rows (197). Recursive calls always reserve the scroll bar height.
        if (max_height > -1 && dataGridHeight > max_height && row_limit > 1)
        {
            AutoSizeDataGridViewHeight(grid, row_limit - 1, max_height, true);
        }
        else
        {
            grid.Height = dataGridHeight;
        }
    }

    public static DataGridViewStyle ExtractEnabledStyle(this DataGridView data_grid_view)
    {
        return new DataGridViewStyle
        {
            ColumnHeaderTextColour = data_grid_view.ColumnHeadersDefaultCellStyle.ForeColor,
            RowHeaderTextColour = data_grid_view.RowHeadersDefaultCellStyle.ForeColor,
            CellTextColour = data_grid_view.DefaultCellStyle.ForeColor,
            ColumnHeaderBackColour = data_grid_view.ColumnHeadersDefaultCellStyle.BackColor,
            RowHeaderBackColour = data_grid_view.RowHeadersDefaultCellStyle.BackColor,
            CellBackColour = data_grid_view.DefaultCellStyle.BackColor,
            GridBackgroundColour = data_grid_view.BackgroundColor
        };
    }

    public static void ApplyEnabledStyle(this DataGridView data_grid_view, DataGridViewStyle? enabled_style = null, DataGridViewStyle? disabled_style = null)
    {
        var enabled = data_grid_view.Enabled;

        // Alter the appearance of the DataGridView control if it is not
        // enabled.
        var style = !enabled ? (disabled_style ?? DataGridViewStyle.DefaultDisabledStyle) : (enabled_style ?? DataGridViewStyle.DefaultEnabledStyle);

        // Header colours set below only show while header visual styles are off, so they are
        // switched off when disabled.
        data_grid_view.EnableHeadersVisualStyles = enabled;

        // Set the headers' style.
        data_grid_view.ColumnHeadersDefaultCellStyle.ForeColor = style.ColumnHeaderTextColour;
        data_grid_view.RowHeadersDefaultCellStyle.ForeColor = style.RowHeaderTextColour;

        // Set the cells' style.      
        data_grid_view.DefaultCellStyle.ForeColor = style.CellTextColour;

        data_grid_view.ColumnHeadersDefaultCellStyle.BackColor = style.ColumnHeaderBackColour;
        data_grid_view.RowHeadersDefaultCellStyle.BackColor = style.RowHeaderBackColour;
        data_grid_view.DefaultCellStyle.BackColor = style.CellBackColour;

        data_grid_view.BackgroundColor = style.GridBackgroundColour;
    }

    public static void SetEnabled(this DataGridViewCell data_grid_view_cell, bool enabled, System.Drawing.Color? disabled_colour = null)
    {

        // Enabling restores the column's default back colour. A cell with no column, or disabling
        // with no colour given, falls back to SystemColors.Control.
        var enabled_colour = enabled ? data_grid_view_cell.OwningColumn?.DefaultCellStyle.BackColor : disabled_colour;

        data_grid_view_cell.ReadOnly = !enabled;
        data_grid_view_cell.Style.BackColor = enabled_colour ?? SystemColors.Control;
    }
}
