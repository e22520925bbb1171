/*
 * A fixed-size dialog that collects a user name and a masked password. It sizes itself to a
 * two-column table of label and text box pairs, with the button row spanning both columns. OK and
 * Cancel close it through their DialogResult, and UserName and Password then return whatever text
 * the boxes hold.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PriraTor.Connectors.VelviNix.Ecm.UI.Forms
{
    /// <summary>
    /// Asks for the user name and password to sign in to VelviNix ECM with.
    /// </summary>
    public class Login_Form : Form
    {
        private readonly TextBox _userName = new TextBox { Width = 200 };
        private readonly TextBox _password = new TextBox { Width = 200, UseSystemPasswordChar = true };

        public Login_Form()
        {
            Text = "Login to VelviNix ECM";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // Setting DialogResult on a button makes a click close the modal form with that
            // result, so no click handlers are needed.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };
            layout.Controls.Add(new Label { Text = "User name", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(_userName);
            layout.Controls.Add(new Label { Text = "Password", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(_password);
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            layout.Controls.Add(buttons);
            // Without the span, the button panel would take only the first column of a new row.
            layout.SetColumnSpan(buttons, 2);
            Controls.Add(layout);
            // Enter presses OK and Escape presses Cancel.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string UserName => _userName.Text;

        public string Password => _password.Text;
    }
}
