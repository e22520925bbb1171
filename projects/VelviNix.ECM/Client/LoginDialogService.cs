/*
 * Shows the login form modally and returns the entered username and password only when the result
 * is OK. Any other result gives failure with null credentials. The form is disposed either way.
 */
using PriraTor.Connectors.VelviNix.Ecm.Library;
using PriraTor.Connectors.VelviNix.Ecm.UI.Forms;

namespace PriraTor.Connectors.VelviNix.Ecm.Client
{
    internal class LoginDialogService : ILoginDialogService
    {
        public (bool Success, string Username, string Password) ShowDialog()
        {
            using (var login_form = new Login_Form())
            {
                if (login_form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return (true, login_form.UserName, login_form.Password);
                }
                else
                {
                    return (false, null, null);
                }
            }
        }
    }
}
