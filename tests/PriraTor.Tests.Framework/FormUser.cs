namespace PriraTor.Tests.Framework
{
    using System;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>A user of the dialogs a test's call shows.</summary>
    internal static class FormUser
    {
        /// <summary>Waits for the dialog of that class to be shown and ready, then does to it what a user would.</summary>
        public static void WhenShown(string form_class, Func<Form, bool> ready, Action<Form> user)
        {
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(100);
                    var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == form_class && f.IsHandleCreated && f.Visible);
                    if (form != null && (bool)form.Invoke(new Func<bool>(() => ready(form))))
                    {
                        // A dialog the user can't answer is cancelled, so that the test fails rather than waits.
                        form.Invoke(new Action(() =>
                        {
                            try
                            {
                                user(form);
                            }
                            catch (Exception)
                            {
                                form.Close();
                            }
                        }));
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
        }
    }
}
