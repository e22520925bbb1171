using System.Windows.Forms;
using PriraTor.PluginUtils.Forms;

namespace PriraTor.PluginUtils.Common
{
    /// <summary>
    /// Asks the user for a user name and password.
    /// </summary>
    public class Login_Form : BaseForm
    {
        private readonly TextBox _usernameBox = new TextBox();
        private readonly TextBox _passwordBox = new TextBox { UseSystemPasswordChar = true };
        private readonly Button _okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };

        public Login_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "Login_Form";
            Text = "Login";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(300, 110);
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Controls.Add(new Label { Text = "User name", Left = 10, Top = 13, Width = 80 });
            Controls.Add(new Label { Text = "Password", Left = 10, Top = 43, Width = 80 });
            _usernameBox.SetBounds(95, 10, 195, 20);
            _passwordBox.SetBounds(95, 40, 195, 20);
            _okButton.SetBounds(134, 75, 75, 24);
            cancel.SetBounds(215, 75, 75, 24);
            Controls.AddRange(new Control[] { _usernameBox, _passwordBox, _okButton, cancel });
            AcceptButton = _okButton;
            CancelButton = cancel;
            // A user name is needed to log in, so OK waits for one.
            _usernameBox.TextChanged += (s, e) => _okButton.Enabled = !string.IsNullOrWhiteSpace(_usernameBox.Text);
        }

        /// <summary>
        /// Shows the form with the given user name; true with the entered user name and password on OK, false
        /// with both unchanged on Cancel.
        /// </summary>
        public static bool ShowLoginForm(PluginSettings settings, PluginLogger logger, ref string username, ref string password)
        {
            using (var form = new Login_Form(settings, logger))
            {
                form._usernameBox.Text = username ?? "";
                form._okButton.Enabled = !string.IsNullOrWhiteSpace(form._usernameBox.Text);
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                username = form._usernameBox.Text;
                password = form._passwordBox.Text;
                return true;
            }
        }
    }
}
