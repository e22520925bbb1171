/*
 * Takes the library from the first segment of the folder path. Once the form loads, it fetches
 * that library's property set definitions and fills a two-column list with each field whose
 * control type contains COMBO or LOOKUP. Each row's Tag holds its property set, so the selected
 * row yields both the set's name and the field's name. OK is enabled only while a row is selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PriraTor.Connectors.MelriDex.Library;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.MelriDex.UI.Forms
{
    /// <summary>
    /// Lists the combo and lookup fields of the property sets of the folder's library, and lets the user choose one.
    /// </summary>
    public class ChooseLookupField_Form : Form
    {
        private readonly IContext _context;
        private readonly ServiceClient _client;
        private readonly string _folderPath;
        private readonly ListView _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };

        public ChooseLookupField_Form(IContext context, ServiceClient client, string folder_path)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _client = client ?? throw new ArgumentNullException(nameof(client));
            // A null path becomes empty so LoadFields can split it; LoadFields then logs that a
            // folder path is required.
            _folderPath = folder_path ?? "";
            Name = "ChooseLookupField_Form";
            Text = "Choose a Lookup Field";
            ClientSize = new Size(400, 320);
            _list.Columns.Add("Property Set", 180);
            _list.Columns.Add("Field", 180);
            var ok = new Button { Text = "OK", Enabled = false, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.AddRange(new Control[] { _list, buttons });
            AcceptButton = ok;
            CancelButton = cancel;
            _list.SelectedIndexChanged += (s, e) => ok.Enabled = _list.SelectedItems.Count > 0;
            Load += (s, e) => LoadFields();
        }

        /// <summary>
        /// The chosen field's property set (its name).
        /// </summary>
        public string SelectedPropertySet => _list.SelectedItems.Count > 0 ? ((PropertySet)_list.SelectedItems[0].Tag).Name : null;

        /// <summary>
        /// The second column of the selected row is the field's name; with no selection this is
        /// null.
        /// </summary>
        public string SelectedLookupField => _list.SelectedItems.Count > 0 ? _list.SelectedItems[0].SubItems[1].Text : null;

        private void LoadFields()
        {
            // Empty segments are dropped, so "\Legal\Contracts" and "Legal/Contracts" both give
            // the library "Legal".
            var library = _folderPath.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (library.Length == 0)
            {
                _context.LogUserErrorMessage("A folder path is required to list its property sets.");
                return;
            }

            var result = _client.GetPropertySetDefinitionsAsync(library[0]).GetAwaiter().GetResult();
            if (!result.Success)
            {
                _context.LogUserErrorMessage("Get property sets failed. " + result.ErrorMessage);
                return;
            }

            foreach (var property_set in result.Value)
            {
                foreach (var field in property_set.Fields)
                {
                    // The test is a case-sensitive substring match, so any control type containing
                    // either word counts. The row shows the set's caption, while its Tag keeps the
                    // set itself for its name.
                    if (field.ControlType.Contains("COMBO") || field.ControlType.Contains("LOOKUP"))
                        _list.Items.Add(new ListViewItem(new[] { property_set.Caption, field.FieldName }) { Tag = property_set });
                }
            }
        }
    }
}
