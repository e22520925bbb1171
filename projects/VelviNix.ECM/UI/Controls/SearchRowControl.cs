/*
 * The row is created empty, and SetupRow must run before its values are read or SetFocus is
 * called, because the value inputs are only made there. SetupRow builds the value and upper-value
 * inputs for the field's input type, chooses the comparison, and then lays out the eight controls
 * in a single table row. Button clicks and key presses in the value inputs are raised again as
 * this control's own events, with the row as sender, so the hosting panel handles adding, editing
 * and deleting rows. Values are read back as strings: a date as yyyy-MM-dd, or "" when it is
 * unchecked.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using PriraTor.Connectors.VelviNix.Ecm.Library.Models;
using PriraTor.Connectors.VelviNix.Ecm.Settings;

namespace PriraTor.Connectors.VelviNix.Ecm.UI.Controls
{
    /// <summary>
    /// One criterion of a search panel: and/or, the field's caption, the comparison, the value (and the upper value
    /// of a range), with buttons to add a row, change the field and delete the row. Values are SearchValue1 (value),
    /// SearchValue2 (upper value) and SearchValue3 (comparison), as a saved row keeps them.
    /// </summary>
    public class SearchRowControl : UserControl
    {
        /// <summary>
        /// The order follows FieldComparisonTypes after Default: Equals (1) is index 0 "eq",
        /// Contains (2) is "contains" and Between (3) is "between". SetupRow depends on this order.
        /// </summary>
        private static readonly string[] Comparisons = { "eq", "contains", "between" };

        private readonly TableLayoutPanel _layout = new TableLayoutPanel { ColumnCount = 8, RowCount = 1, Dock = DockStyle.Fill, AutoSize = true };
        private readonly ComboBox _andOr = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 50, Items = { "and", "or" } };
        private readonly Label _caption = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, Anchor = AnchorStyles.Left };
        private readonly ComboBox _comparison = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 75 };
        private readonly Button _add = new Button { Image = Resources.Icons.Add, Size = new Size(22, 22), FlatStyle = FlatStyle.Flat };
        private readonly Button _edit = new Button { Text = "...", Size = new Size(26, 22), FlatStyle = FlatStyle.Flat };
        private readonly Button _delete = new Button { Image = Resources.Icons.Remove, Size = new Size(22, 22), FlatStyle = FlatStyle.Flat };
        private Control _value;
        private Control _upperValue;

        public SearchRowControl()
        {
            _comparison.Items.AddRange(Comparisons);
            _andOr.SelectedIndex = 0;
            // The handler reads _upperValue, so SetupRow creates it before it selects a
            // comparison.
            _comparison.SelectedIndexChanged += (_, __) => _upperValue.Visible = (string)_comparison.SelectedItem == "between";
            _add.Click += (_, e) => AddRowClick?.Invoke(this, e);
            _edit.Click += (_, e) => EditRowClick?.Invoke(this, e);
            _delete.Click += (_, e) => DeleteRowClick?.Invoke(this, e);
            Controls.Add(_layout);
        }

        public event EventHandler AddRowClick;

        public event EventHandler EditRowClick;

        public event EventHandler DeleteRowClick;

        public event KeyEventHandler FieldValueKeyDown;

        public ViewFieldInfo FieldInfo { get; private set; }

        public FieldSearchSettings SearchSettings { get; private set; }

        public string DisplayName => _caption.Text;

        public int LabelColumnWidth
        {
            set { _caption.Width = value; }
        }

        public bool AddButtonVisible
        {
            set { _add.Visible = value; }
        }

        public bool EditButtonVisible
        {
            set { _edit.Visible = value; }
        }

        public bool DeleteButtonVisible
        {
            set { _delete.Visible = value; }
        }

        /// <summary>
        /// Any selection other than "or" counts as and, including no selection.
        /// </summary>
        public bool AndSearch => (string)_andOr.SelectedItem != "or";

        public string SearchValue1 => ValueOf(_value);

        /// <summary>
        /// When the comparison is not between, the upper value is hidden and gives "", whatever it
        /// holds.
        /// </summary>
        public string SearchValue2 => _upperValue.Visible ? ValueOf(_upperValue) : "";

        public string SearchValue3 => (string)_comparison.SelectedItem;

        /// <summary>
        /// Shows the field with the values of a saved row (value, upper value, comparison); a fixed comparison of the
        /// settings can't be changed.
        /// </summary>
        public void SetupRow(ViewFieldInfo field_info, FieldSearchSettings search_settings, string[] values)
        {
            FieldInfo = field_info;
            SearchSettings = search_settings;
            _caption.Text = string.IsNullOrEmpty(search_settings.DisplayName) ? field_info.Caption : search_settings.DisplayName;
            _value = NewInput(search_settings.InputType, values.Length > 0 ? values[0] : "");
            _upperValue = NewInput(search_settings.InputType, values.Length > 1 ? values[1] : "");

            // With a Default comparison, saved values { "5", "", "contains" } keep "contains". A
            // missing or unknown third value, such as "ge", gives "eq". A fixed Between gives
            // Comparisons[2], "between".
            var comparison = search_settings.ComparisonType == FieldComparisonTypes.Default
                ? (values.Length > 2 && Array.IndexOf(Comparisons, values[2]) >= 0 ? values[2] : "eq")
                : Comparisons[(int)search_settings.ComparisonType - 1];
            _comparison.SelectedItem = comparison;
            _comparison.Enabled = search_settings.ComparisonType == FieldComparisonTypes.Default;
            // This is set directly because the new _upperValue starts visible, and
            // SelectedIndexChanged does not fire when the same comparison is selected again.
            _upperValue.Visible = comparison == "between";

            // Clearing first lets SetupRow run again and replace the earlier inputs.
            _layout.Controls.Clear();
            _layout.Controls.AddRange(new Control[] { _andOr, _caption, _comparison, _value, _upperValue, _add, _edit, _delete });
        }

        public void SetFocus()
        {
            _value.Focus();
        }

        private Control NewInput(FieldInputTypes input_type, string value)
        {
            Control input;
            if (input_type == FieldInputTypes.Date)
            {
                var picker = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Width = 120 };
                // Parsing with the invariant culture reads back the yyyy-MM-dd text that ValueOf
                // writes. An empty or unparsable value leaves the picker unchecked, which later
                // reads as "".
                picker.Checked = DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date);
                if (picker.Checked)
                {
                    picker.Value = date;
                }
                input = picker;
            }
            else
            {
                input = new TextBox { Text = value, Width = 180 };
            }
            // The row is passed as sender, so the handler knows which row the key came from.
            input.KeyDown += (_, e) => FieldValueKeyDown?.Invoke(this, e);
            return input;
        }

        private static string ValueOf(Control input)
        {
            // Only the date part is kept, and always in the yyyy-MM-dd form whatever the user's
            // culture.
            return input is DateTimePicker picker ? (picker.Checked ? picker.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : "") : input.Text;
        }
    }
}
