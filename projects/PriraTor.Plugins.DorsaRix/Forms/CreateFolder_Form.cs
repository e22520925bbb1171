/*
 * Asks for a folder name and hands back its trimmed text through NewFolderName. OK closes the
 * dialog with DialogResult.OK and is enabled only while the box holds something other than
 * whitespace.
 */
using System.Windows.Forms;
using PriraTor.PluginUtils.Forms;

namespace PriraTor.Plugins.DorsaRix.Forms
{
    /// <summary>
    /// Asks for the name of a new folder; OK waits for a name.
    /// </summary>
    internal class CreateFolder_Form : BaseForm
    {
        private readonly TextBox _nameBox = new TextBox();

        internal CreateFolder_Form(Connection_Class connection) : base(connection.PluginSettings, connection.PluginLogger)
        {
            Name = "CreateFolder_Form";
            Text = "Create Folder";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(300, 80);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Enabled = false };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Controls.Add(new Label { Text = "Folder name", Left = 10, Top = 13, Width = 80 });
            _nameBox.SetBounds(95, 10, 195, 20);
            ok.SetBounds(134, 45, 75, 24);
            cancel.SetBounds(215, 45, 75, 24);
            Controls.AddRange(new Control[] { _nameBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            // This is checked again on each text change, so clearing the box or typing only spaces
            // disables OK again.
            _nameBox.TextChanged += (s, e) => ok.Enabled = !string.IsNullOrWhiteSpace(_nameBox.Text);
        }

        /// <summary>
        /// Both ends are trimmed, e.g. "  Scans " gives "Scans"; because OK needs non-whitespace
        /// text, the result after OK is never empty.
        /// </summary>
        internal string NewFolderName => _nameBox.Text.Trim();
    }
}
