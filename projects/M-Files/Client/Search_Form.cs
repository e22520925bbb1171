/*
 * A modal picker. ShowDialog<T> builds one grid column for each binding, reads the bound
 * properties by reflection, and filters the full item list again on each keystroke; the
 * constructor only lays out the controls and ties OK to the grid's selection. The chosen item is
 * read from the selected row when the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;

namespace PriraTor.Connectors.MFiles.Client
{
    /// <summary>
    /// Searches a list of items: the grid shows the bound columns of the items whose column text contains what is typed
    /// (any case); OK returns the selected item. Opens where it was last closed (its position setting).
    /// </summary>
    internal class Search_Form : Form
    {
        private readonly TextBox _search = new TextBox { Dock = DockStyle.Top };
        private readonly DataGridView _results = new DataGridView
        {
            Dock = DockStyle.Fill,
            AutoGenerateColumns = false,
            ReadOnly = true,
            AllowUserToAddRows = false,
            MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        private readonly Button _ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
        private readonly Button _cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        /// <summary>A grid column: its caption and the item property it shows.</summary>
        public class ColumnBinding
        {
            public ColumnBinding(string caption, string property_name)
            {
                Caption = caption;
                PropertyName = property_name;
            }

            public string Caption { get; }

            public string PropertyName { get; }
        }

        public Search_Form()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { _cancel, _ok });
            // The Fill grid comes first in the collection, so it is docked last and takes only the
            // space left by the top box and the bottom buttons.
            Controls.AddRange(new Control[] { _results, _search, buttons });
            AcceptButton = _ok;
            CancelButton = _cancel;
            Size = new Size(500, 400);
            // OK stays enabled only while a row is selected, for example not after a filter leaves
            // the grid empty.
            _results.SelectionChanged += (sender, e) => _ok.Enabled = _results.SelectedRows.Count > 0;
            _results.CellDoubleClick += (sender, e) => _ok.PerformClick();
        }

        public DialogResult ShowDialog<T>(IContext context, ISetting form_position, string title, IEnumerable<ColumnBinding> columns, IEnumerable<T> items, IWin32Window owner, out T selected_item)
        {
            Text = title;
            var properties = columns.Select(column => typeof(T).GetProperty(column.PropertyName)).ToList();
            foreach (var column in columns)
                _results.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = column.Caption, DataPropertyName = column.PropertyName });
            var all_items = items.ToList();
            // An empty search text matches at index 0, so clearing the box shows every item again;
            // a null property counts as empty text and matches only then. Typing "smi" keeps both
            // "Smith" and "Goldsmith".
            _search.TextChanged += (sender, e) => _results.DataSource = all_items.Where(item => properties.Any(property =>
                (property.GetValue(item)?.ToString() ?? "").IndexOf(_search.Text, StringComparison.CurrentCultureIgnoreCase) >= 0)).ToList();
            _results.DataSource = all_items;

            var result = DialogHelper.ShowDialog(context, this, form_position, owner);
            selected_item = result == DialogResult.OK && _results.SelectedRows.Count > 0 ? (T)_results.SelectedRows[0].DataBoundItem : default;
            // For a reference type, the caller gets OK only together with an item; OK with nothing
            // selected becomes Cancel.
            return selected_item == null ? DialogResult.Cancel : result;
        }
    }
}
