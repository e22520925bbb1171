using System.Windows.Forms;

namespace PriraTor.Connectors.IxmeVex.UI.Forms
{
    /// <summary>
    /// Handling of the enter key (press Return). Normal DataGridViews move to the next row;
    /// this class keeps the current cell instead.
    /// </summary>
    class CustomDataGridView : DataGridView
    {
        /// <summary>
        /// Keeps the current cell when Return is pressed. <see cref="OnKeyDown(KeyEventArgs)"/> 
        /// </summary>
        /// <param name="keyData">Key Matchcode.</param>
        /// <returns>true if marked as handled; otherwise, false.</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (Keys.Return == keyData)
            {
                if (CurrentCell == null)
                {
                    return true;
                }
                var columnIndex = CurrentCell.ColumnIndex;
                var rowIndex = CurrentCell.RowIndex;
                // Reassigning the same cell keeps the selection in place. Returning true stops the
                // base from moving to the next row.
                CurrentCell = this[columnIndex, rowIndex];
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Handles the KeyDown event of the DataGridView.
        /// </summary>
        /// <param name="keyData">The event which handles the key.</param>
        protected override void OnKeyDown(KeyEventArgs keyData)
        {
            if (keyData.KeyData == Keys.Return)
            {
                if (CurrentCell != null)
                {
                    var columnIndex = CurrentCell.ColumnIndex;
                    var rowIndex = CurrentCell.RowIndex;
                    CurrentCell = this[columnIndex, rowIndex];
                }
                // Set before calling the base, so the base KeyDown handling sees Return as already
                // handled and does not move the row.
                keyData.Handled = true;
            }
            base.OnKeyDown(keyData);
        }
    }
}
