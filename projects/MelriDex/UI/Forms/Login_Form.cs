/*
 * A fixed-size login dialog with a user name box and a masked password box. Enter accepts and
 * Escape cancels through AcceptButton and CancelButton, and the caller reads UserName and Password
 * from the text boxes once the dialog returns.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PriraTor.Connectors.MelriDex.UI.Forms
{
    /// <summary>
    /// Asks for the user name and password to log in to the server with.
    /// </summary>
    public class Login_Form : Form
    {
        private readonly TextBox _userName = new TextBox { Location = new Point(100, 12), Width = 200 };
        /// <summary>
        /// UseSystemPasswordChar shows the system's password character in place of each typed
        /// character.
        /// </summary>
        private readonly TextBox _password = new TextBox { Location = new Point(100, 42), Width = 200, UseSystemPasswordChar = true };

        public Login_Form()
        {
            Name = "Login_Form";
            Text = "Log In";
            ClientSize = new Size(320, 112);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // Setting DialogResult on the buttons closes the dialog with that result when either
            // is clicked.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(144, 76) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(225, 76) };
            Controls.AddRange(new Control[] { new Label { Text = "User name", Location = new Point(12, 15) }, _userName, new Label { Text = "Password", Location = new Point(12, 45) }, _password, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string UserName => _userName.Text;

        public string Password => _password.Text;
    }
}
