using System.ComponentModel;
using System.Windows.Forms;

namespace PriraTor.Windows.WinForms.Controls.DataGridViews;

/// <summary>
/// Grid cell that displays all letters as a password char.
/// It also works around a problem in the inherited <see cref="DataGridViewTextBoxCell"/> where
/// applying the password char changes the underlying text, even after it leaves edit mode.
/// </summary>
public class DataGridViewPasswordCell : DataGridViewTextBoxCell
{
    public char PasswordChar { get; set; } = '*';

    private char _originalPasswordChar;
    private string _unformattedValue = string.Empty;

    /// <summary>
    /// The base clone does not carry this class's own properties, so the mask character is copied
    /// explicitly. This lets cells cloned from a column template keep the same mask.
    /// </summary>
    public override object Clone()
    {
        var clone = (DataGridViewPasswordCell)base.Clone();
        clone.PasswordChar = PasswordChar;
        return clone;
    }

    protected override object GetFormattedValue(
        object? value,
        int rowIndex,
        ref DataGridViewCellStyle cellStyle,
        TypeConverter? valueTypeConverter,
        TypeConverter? formattedValueTypeConverter,
        DataGridViewDataErrorContexts context)
    {
        // Keep the raw text so the editing control can show it instead of the masked string. A
        // null value becomes empty text.
        _unformattedValue = value?.ToString() ?? string.Empty;
        // A zero PasswordChar turns masking off and uses the normal formatting. Otherwise the mask
        // has the same length as the raw text, so "abc" shows as "***".
        return PasswordChar != 0
            ? new string(PasswordChar, _unformattedValue.Length)
            : (base.GetFormattedValue(
                value, rowIndex, ref cellStyle, valueTypeConverter,
                formattedValueTypeConverter, context) ?? string.Empty);
    }

    public override void InitializeEditingControl(
        int rowIndex,
        object? initialFormattedValue,
        DataGridViewCellStyle dataGridViewCellStyle)
    {
        base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

        if (this.DataGridView?.EditingControl is not TextBox textBox)
            return;

        // Remember the editing text box's own mask so it can be put back on detach, because the
        // grid shares one editing control among cells.
        _originalPasswordChar = textBox.PasswordChar;
        // Show the raw text rather than the masked formatted value, so editing does not start
        // from, or commit, the mask characters.
        textBox.Text = _unformattedValue;
        textBox.PasswordChar = PasswordChar;
    }

    public override void DetachEditingControl()
    {
        base.DetachEditingControl();

        if (this.DataGridView?.EditingControl is not TextBox textBox)
            return;

        textBox.PasswordChar = _originalPasswordChar;

        // Removing before adding keeps at most one subscription of each handler from this cell,
        // however often it detaches.
        textBox.KeyDown -= Value_TextBox_KeyDown;
        textBox.KeyPress -= Value_TextBox_KeyPress;
        textBox.KeyUp -= Value_TextBox_KeyUp;

        textBox.KeyDown += Value_TextBox_KeyDown;
        textBox.KeyPress += Value_TextBox_KeyPress;
        textBox.KeyUp += Value_TextBox_KeyUp;
    }

    private void Value_TextBox_KeyDown(object? sender, KeyEventArgs e) => OnKeyDown(e, this.RowIndex);
    private void Value_TextBox_KeyPress(object? sender, KeyPressEventArgs e) => OnKeyPress(e, this.RowIndex);
    private void Value_TextBox_KeyUp(object? sender, KeyEventArgs e) => OnKeyUp(e, this.RowIndex);
}
