using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.Forms;

namespace AuthorityPlugin.Forms
{
    /// <summary>
    /// The Location Details of a NAR link: one row a location field, with the Authority placeholders that fill
    /// it (IdNumber = [NAR_NUM]). The fields are those of the details already set, in their order, then the
    /// Field elements (Name attribute) of the location configuration file. The first row filled names the NAR key.
    /// </summary>
    internal class ConfigureLocations_Form : BaseForm
    {
        private const string FIELDS_DELIMITER = " ||| ";
        private const string FIELD_PAIR_DELIMITER = " || ";

        private readonly DataGridView _grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly Button _okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
        private readonly Button _cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public ConfigureLocations_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "ConfigureLocations_Form";
            Text = "Location Details";
            StartPosition = FormStartPosition.CenterParent;
            _grid.Columns.Add("Field", "Location Field");
            _grid.Columns.Add("Value", "Authority Fields");
            _grid.Columns[0].ReadOnly = true;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { _cancelButton, _okButton });
            Controls.Add(_grid);
            Controls.Add(buttons);
            CancelButton = _cancelButton;
        }

        /// <summary>
        /// On OK details holds the filled rows as "Field || value ||| Field || value".
        /// </summary>
        public bool ShowDialog(string config_path, ref string details)
        {
            var pairs = (details ?? "").Split(new[] { FIELDS_DELIMITER }, StringSplitOptions.RemoveEmptyEntries)
                .Select(entry => entry.Split(new[] { FIELD_PAIR_DELIMITER }, 2, StringSplitOptions.None)).ToList();
            var configured = string.IsNullOrEmpty(config_path) ? new string[0]
                : XDocument.Load(config_path).Descendants("Field").Select(f => (string)f.Attribute("Name"));
            _pluginLogger.LogInfoDetail("Location configuration file: '{0}'", config_path);
            foreach (var name in pairs.Select(p => p[0]).Concat(configured).Where(n => !string.IsNullOrEmpty(n)).Distinct())
            {
                _grid.Rows.Add(name, pairs.FirstOrDefault(p => p[0] == name)?.ElementAtOrDefault(1) ?? "");
            }

            if (ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            _grid.EndEdit();
            details = string.Join(FIELDS_DELIMITER, _grid.Rows.Cast<DataGridViewRow>()
                .Where(row => !string.IsNullOrWhiteSpace(row.Cells[1].Value as string))
                .Select(row => row.Cells[0].Value + FIELD_PAIR_DELIMITER + ((string)row.Cells[1].Value).Trim()));
            return true;
        }
    }
}
