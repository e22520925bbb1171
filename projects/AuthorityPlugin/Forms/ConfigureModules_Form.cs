using System.Linq;
using System.Windows.Forms;
using PriraTor.Plugins.Authority.Library;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.Forms;

namespace AuthorityPlugin.Forms
{
    /// <summary>
    /// The Link Modules of a field, one row a module: the name shown, the program alias, the data field whose
    /// value is the link reference, and the description format ([FIELD] placeholders).
    /// </summary>
    internal class ConfigureModules_Form : BaseForm
    {
        private readonly DataGridView _grid = new DataGridView { Dock = DockStyle.Fill, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly Button _okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
        private readonly Button _cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public ConfigureModules_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "ConfigureModules_Form";
            Text = "Link Modules";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(640, 300);
            _grid.Columns.Add("Name", "Name");
            _grid.Columns.Add("ProgAlias", "Program Alias");
            _grid.Columns.Add("DataField", "Data Field");
            _grid.Columns.Add("DescriptionFormat", "Description Format");
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { _cancelButton, _okButton });
            Controls.Add(_grid);
            Controls.Add(buttons);
            CancelButton = _cancelButton;
        }

        /// <summary>
        /// Shows the modules given (none for null); on OK modules holds the rows that are not blank.
        /// </summary>
        public bool ShowDialog(ref ModuleCollection modules)
        {
            foreach (var module in modules ?? new ModuleCollection())
            {
                _grid.Rows.Add(module.Name, module.ProgAlias, module.DataField, module.DescriptionFormat);
            }

            if (ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            _grid.EndEdit();
            modules = new ModuleCollection();
            modules.AddRange(_grid.Rows.Cast<DataGridViewRow>()
                .Where(row => !row.IsNewRow && Enumerable.Range(0, 4).Any(i => Cell(row, i) != ""))
                .Select(row => new Module { Name = Cell(row, 0), ProgAlias = Cell(row, 1), DataField = Cell(row, 2), DescriptionFormat = Cell(row, 3) }));
            return true;
        }

        private static string Cell(DataGridViewRow row, int index)
        {
            return ((row.Cells[index].Value as string) ?? "").Trim();
        }
    }
}
