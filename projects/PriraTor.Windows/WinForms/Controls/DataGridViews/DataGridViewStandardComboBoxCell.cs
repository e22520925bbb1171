/*
 * A combo-box grid cell that accepts free text while it is being edited. InitializeEditingControl
 * saves the editing ComboBox's style, switches it to DropDown so text can be typed, and subscribes
 * to the grid's CellValidating. On validation, the typed text becomes the cell value and is added
 * to Items if it is new. DetachEditingControl restores the saved style and unsubscribes, so the
 * two calls must stay paired. ListItems is the fixed list, and Items may also hold one custom
 * value on top of it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PriraTor.Windows.WinForms.Controls.DataGridViews;

/// <summary>
/// Grid cell whose combo box editing control uses the drop-down style while editing, so that typed
/// values are accepted and kept as items.
/// </summary>
public class DataGridViewStandardComboBoxCell : DataGridViewComboBoxCell
{
    private ComboBoxStyle _originalDropDownStyle;
    private IList<string>? _listItems;

    public IList<string>? ListItems
    {
        get => _listItems;
        set
        {
            // Setting the list rebuilds Items from scratch, which drops any custom values that
            // validation added earlier.
            _listItems = value;
            Items.Clear();
            if (_listItems is not null)
                Items.AddRange(_listItems as string[] ?? _listItems.ToArray());
        }
    }

    public override object Clone()
    {
        var clone = (DataGridViewStandardComboBoxCell)base.Clone();
        clone._originalDropDownStyle = _originalDropDownStyle;
        // The clone refers to the same list object as the source cell.
        clone._listItems = _listItems;
        return clone;
    }

    public override void InitializeEditingControl(
        int rowIndex,
        object? initialFormattedValue,
        DataGridViewCellStyle dataGridViewCellStyle)
    {
        base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

        if (this.DataGridView?.EditingControl is not ComboBox comboBox)
            return;

        _originalDropDownStyle = comboBox.DropDownStyle;

        comboBox.DropDownStyle = ComboBoxStyle.DropDown;
        this.DataGridView.CellValidating += edit_combobox_GridView_CellValidating;
    }

    private void edit_combobox_GridView_CellValidating(object? sender, DataGridViewCellValidatingEventArgs e)
    {
        // The handler is attached to the whole grid, so it acts only on events for this cell's row
        // and column.
        if (this.RowIndex == e.RowIndex && this.ColumnIndex == e.ColumnIndex)
        {
            if (this.DataGridView?.EditingControl is not ComboBox comboBox)
                return;

            var originalValue = this.Value?.ToString() ?? string.Empty;
            // A value counts as custom only when a fixed list exists and does not contain it, so
            // with a null ListItems nothing is ever removed.
            var originalValueIsCustom = _listItems is not null && !_listItems.Contains(originalValue);
            var newValue = comboBox.Text;

            if (!Items.Contains(newValue))
                Items.Add(newValue);

            this.Value = newValue;
            comboBox.Text = newValue;

            // Example: with ListItems {A, B} and current value X, typing Y adds Y to Items and
            // removes X, leaving A, B, Y.
            if (originalValueIsCustom && originalValue != newValue)
                Items.Remove(originalValue);
        }
    }

    public override void DetachEditingControl()
    {
        base.DetachEditingControl();

        if (this.DataGridView?.EditingControl is not ComboBox comboBox)
            return;

        comboBox.DropDownStyle = _originalDropDownStyle;
        this.DataGridView.CellValidating -= edit_combobox_GridView_CellValidating;
    }
}
