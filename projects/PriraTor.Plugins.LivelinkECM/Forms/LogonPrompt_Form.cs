/*
 * Prompts for a user name and password in a fixed-size dialog and passes them back through ref
 * parameters. ShowDialog sets the title and settings store, prefills the user name and shows the
 * form modally. It copies both boxes out only when the user confirms with OK.
 */
using System.Windows.Forms;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.Forms;

namespace PriraTor.Plugins.LivelinkECM.Forms
{
    /// <summary>
    /// Asks for the user name and password to log on with.
    /// </summary>
    public class LogonPrompt_Form : BaseForm
    {
        private readonly TextBox _usernameBox = new TextBox();
        /// <summary>
        /// Masks the typed characters; ShowDialog never fills this box from the caller's password.
        /// </summary>
        private readonly TextBox _passwordBox = new TextBox { UseSystemPasswordChar = true };

        public LogonPrompt_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "LogonPrompt_Form";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(300, 110);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Controls.Add(new Label { Text = "User name", Left = 10, Top = 13, Width = 80 });
            Controls.Add(new Label { Text = "Password", Left = 10, Top = 43, Width = 80 });
            _usernameBox.SetBounds(95, 10, 195, 20);
            _passwordBox.SetBounds(95, 40, 195, 20);
            ok.SetBounds(134, 75, 75, 24);
            cancel.SetBounds(215, 75, 75, 24);
            Controls.AddRange(new Control[] { _usernameBox, _passwordBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// On OK the typed user name and password; on Cancel both stay as they were.
        /// </summary>
        public DialogResult ShowDialog(string title, ref string username, ref string password, SettingStores store)
        {
            Text = title;
            SettingsStore = store;
            _usernameBox.Text = username;
            var result = ShowDialog();
            // On OK both values are overwritten even when a box is empty, so an empty string can
            // come back.
            if (result == DialogResult.OK)
            {
                username = _usernameBox.Text;
                password = _passwordBox.Text;
            }
            return result;
        }
    }
}
