using System;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Plugins.Authority.Library;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.Forms;

namespace AuthorityPlugin.Forms
{
    /// <summary>
    /// The links of a field, each a description and a reference: Add opens the Authority enquiry of the module
    /// chosen and adds the record picked there, Remove drops the selected links.
    /// </summary>
    internal class ChooseLinks_Form : BaseForm
    {
        /// <summary>
        /// Each row holds the description in SubItems[0] and the reference in SubItems[1], matching
        /// the column order that ShowDialog reads back.
        /// </summary>
        private readonly ListView _links = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        /// <summary>
        /// The items are added in the module collection's order, so AddLink uses SelectedIndex
        /// directly as an index into _moduleList.
        /// </summary>
        private readonly ComboBox _modules = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
        private readonly Button _addButton = new Button { Text = "&Add", AutoSize = true };
        private readonly Button _removeButton = new Button { Text = "&Remove", AutoSize = true };
        private readonly Button _okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
        private readonly Button _cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        private IAuthorityClient _client;
        private ModuleCollection _moduleList;

        public ChooseLinks_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "ChooseLinks_Form";
            Text = "Choose Links";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(460, 300);
            _links.Columns.Add("Description", 320);
            _links.Columns.Add("Reference", 100);
            var module_bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            module_bar.Controls.AddRange(new Control[] { _modules, _addButton, _removeButton });
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { _cancelButton, _okButton });
            // Docked controls are laid out from the last added, so adding the Fill list first
            // leaves it the space between the top and bottom bars.
            Controls.Add(_links);
            Controls.Add(module_bar);
            Controls.Add(buttons);
            AcceptButton = _okButton;
            CancelButton = _cancelButton;
            _addButton.Click += (s, e) => AddLink();
            _removeButton.Click += (s, e) =>
            {
                foreach (ListViewItem item in _links.SelectedItems)
                {
                    _links.Items.Remove(item);
                }
            };
        }

        /// <summary>
        /// Shows the links given (paired by index) and the modules to add from; on OK the arrays hold the links
        /// in their order, or null when none is left.
        /// </summary>
        public bool ShowDialog(IAuthorityClient client, ModuleCollection modules, ref string[] descriptions, ref string[] references)
        {
            // Call this overload rather than the base ShowDialog, because AddLink needs the client
            // and module list it stores.
            _client = client;
            _moduleList = modules;
            // Shows the module's Name, or its ProgAlias when the name is empty. This is display
            // text only; the selection is resolved by index.
            _modules.Items.AddRange(modules.Select(m => (object)(m.Name != "" ? m.Name : m.ProgAlias)).ToArray());
            if (_modules.Items.Count > 0)
            {
                _modules.SelectedIndex = 0;
            }
            // The row count is the longer array's length, and a null array counts as empty. For
            // example, 3 descriptions and 2 references give 3 rows, the third with an empty
            // reference.
            var count = Math.Max(descriptions?.Length ?? 0, references?.Length ?? 0);
            for (var i = 0; i < count; i++)
            {
                _links.Items.Add(new ListViewItem(new[] { ItemAt(descriptions, i), ItemAt(references, i) }));
            }

            // On Cancel the arrays are left as passed in, whatever rows were added or removed.
            if (ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            var links = _links.Items.Cast<ListViewItem>().ToList();
            // When no row is left, both arrays become null rather than empty.
            descriptions = links.Count > 0 ? links.Select(l => l.SubItems[0].Text).ToArray() : null;
            references = links.Count > 0 ? links.Select(l => l.SubItems[1].Text).ToArray() : null;
            return true;
        }

        private static string ItemAt(string[] items, int index)
        {
            return items != null && index < items.Length ? items[index] : "";
        }

        private void AddLink()
        {
            // With no modules there is no selection, and Add does nothing.
            if (_modules.SelectedIndex < 0)
            {
                return;
            }
            var module = _moduleList[_modules.SelectedIndex];
            _pluginLogger.LogInfoNormal("Showing Authority module {0}", module.ProgAlias);
            // A row is added only when ShowModuleXml reports a pick, with the description before
            // the reference to match the columns.
            if (_client.ShowModuleXml(module.ProgAlias, module.DataField, module.DescriptionFormat, out string reference, out string description))
            {
                _links.Items.Add(new ListViewItem(new[] { description, reference }));
            }
        }
    }
}
