/*
 * Shows a field's options as a table whose columns come from each search result. ShowDialog stores
 * the property set and the field, and runs a first search on load that preselects the rows
 * matching a given value. It shows the form either as a plain modal dialog or through the window
 * manager at a saved position, and afterwards returns the selected rows' FieldOption tags. The
 * Search button repeats the query with the current filter text and no preselection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.MelriDex.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.MelriDex.UI.Forms
{
    /// <summary>
    /// Lists the options of a combo or lookup field, filtered by the text the user searches for ("*" for all), and
    /// lets the user choose one option, or several when allowed.
    /// </summary>
    public class LookupList_Form : Form
    {
        private readonly IContext _context;
        private readonly ServiceClient _client;
        private readonly TextBox _filter = new TextBox { Dock = DockStyle.Fill, Text = "*" };
        private readonly ListView _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private string _propertySet;
        private string _lookupField;

        public LookupList_Form(IContext context, ServiceClient client, bool allow_multi_select)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _client = client ?? throw new ArgumentNullException(nameof(client));
            Name = "LookupList_Form";
            ClientSize = new Size(480, 360);
            // Multiple selection is allowed only when asked for; otherwise one option at most is
            // returned.
            _list.MultiSelect = allow_multi_select;
            var search = new Button { Text = "Search", Dock = DockStyle.Right };
            var top = new Panel { Dock = DockStyle.Top, Height = 26 };
            top.Controls.AddRange(new Control[] { _filter, search });
            var ok = new Button { Text = "OK", Enabled = false, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.AddRange(new Control[] { _list, top, buttons });
            AcceptButton = ok;
            CancelButton = cancel;
            search.Click += (s, e) => Search(null);
            _list.SelectedIndexChanged += (s, e) => ok.Enabled = _list.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Shows the options of the property set's field, the one whose value in the field's column is selected_value
        /// chosen; on OK, options holds those the user chose.
        /// </summary>
        public DialogResult ShowDialog(string caption, string property_set, string lookup_field, string selected_value, ISetting position, IntPtr owner, out IEnumerable<FieldOption> options)
        {
            Text = caption;
            _propertySet = property_set;
            _lookupField = lookup_field;
            // The first search waits for Load, when the property set and field are already stored.
            Load += (s, e) => Search(selected_value);
            // With no position the form opens as an ordinary modal dialog; otherwise the window
            // manager shows it at that position over the owner window.
            var result = position == null ? ShowDialog() : _context.GetService<IWindowManager>().ShowDialog(this, position, owner);
            // Options are read after the dialog closes, whatever the result, so callers check the
            // returned DialogResult before using them.
            options = _list.SelectedItems.Cast<ListViewItem>().Select(item => (FieldOption)item.Tag).ToList();
            return result;
        }

        private void Search(string selected_value)
        {
            // Both rows and columns are rebuilt, because each result brings its own column set.
            _list.Items.Clear();
            _list.Columns.Clear();
            var result = _client.GetPropertySetFieldOptionsAsync(_propertySet, _lookupField, _filter.Text).GetAwaiter().GetResult();
            if (!result.Success)
            {
                _context.LogUserErrorMessage("Get field options failed. " + result.ErrorMessage);
                return;
            }

            var columns = result.Value.Columns.ToList();
            foreach (var column in columns)
                _list.Columns.Add(column.Name, 120);
            foreach (var option in result.Value)
            {
                // A row's cells are the option's values in column order, and its Tag keeps the
                // option for ShowDialog's output.
                var item = _list.Items.Add(new ListViewItem(columns.Select(option.GetValue).ToArray()) { Tag = option });
                // A row is preselected when a value is given and the option's value in the column
                // named like the lookup field, ignoring case, equals it exactly. For example,
                // "EUR" for field "currency" selects a row whose "Currency" cell is "EUR".
                item.Selected = !string.IsNullOrEmpty(selected_value) && columns.Any(column => column.Name.Equals(_lookupField, StringComparison.CurrentCultureIgnoreCase) && option.GetValue(column) == selected_value);
            }
        }
    }
}
