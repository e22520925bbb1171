using System.Windows.Forms;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.UI.WinForms
{
    /// <summary>
    /// Asks for the eDOCS DM user ID and password when the connection settings leave both blank.
    /// </summary>
    internal class Login_Form : Form
    {
        private readonly ILogger _logger;
        private readonly TextBox _userId = new TextBox { Width = 200 };
        private readonly TextBox _password = new TextBox { Width = 200, UseSystemPasswordChar = true };

        public Login_Form(ILogger logger)
        {
            _logger = logger;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };
            layout.Controls.Add(new Label { Text = "User ID", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(_userId);
            layout.Controls.Add(new Label { Text = "Password", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(_password);
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            layout.Controls.Add(buttons);
            layout.SetColumnSpan(buttons, 2);
            Controls.Add(layout);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Shows the form with the caption; on OK the user ID and password hold what was entered, otherwise they are
        /// left as they were. DialogResult tells which.
        /// </summary>
        public void ShowLoginForm(string caption, ref string user_id, ref string password)
        {
            Text = caption;
            _userId.Text = user_id;
            _password.Text = password;
            if (ShowDialog() != DialogResult.OK)
                return;
            _logger.LogDebug("Login entered for {UserId}", _userId.Text);
            user_id = _userId.Text;
            password = _password.Text;
        }
    }
}
