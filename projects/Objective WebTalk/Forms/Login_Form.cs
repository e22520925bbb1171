/*
 * A fixed-size dialog built in code that asks for a user name and a password; the password box
 * shows the system mask character. ShowDialog fills both boxes from the ref arguments, showing
 * null as empty. It writes the box contents back into those arguments only when OK closes the
 * form.
 */
using System.Drawing;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.ObjectiveWebTalk.Forms
{
    /// <summary>Asks for the user name and password when the connection settings hold no user name.</summary>
    internal class Login_Form : Form
    {
        private readonly TextBox _userName = new TextBox { Width = 220 };
        private readonly TextBox _password = new TextBox { Width = 220, UseSystemPasswordChar = true };

        public Login_Form()
        {
            Text = "Objective WebTalk Login";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            AutoSize = true;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            // The two-column layout fills row by row, so each label sits beside its box and OK
            // sits beside Cancel.
            layout.Controls.AddRange(new Control[] { new Label { Text = "User name", AutoSize = true }, _userName, new Label { Text = "Password", AutoSize = true }, _password, ok, cancel });
            Controls.Add(layout);
            // Enter presses OK and Escape presses Cancel.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>Shows the given user name and password; they are set from the form only on OK.</summary>
        public DialogResult ShowDialog(IContext context, ref string user_name, ref string password)
        {
            _userName.Text = user_name ?? "";
            _password.Text = password ?? "";
            var result = ShowDialog(context.OwnerWindow);
            if (result == DialogResult.OK)
            {
                user_name = _userName.Text;
                password = _password.Text;
            }
            return result;
        }
    }
}
