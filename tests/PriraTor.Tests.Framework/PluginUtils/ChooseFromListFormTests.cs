/*
 * Drives the modal list form as a user would. A background thread polls the open forms until the
 * dialog is up, then runs the user's clicks on the form's thread while the test thread is blocked
 * in ShowDialog. Each test queues that action through WhenShown before it calls ShowDialog,
 * because ShowDialog does not return until the dialog closes. The tests share the forms collection
 * with the settings tests and point the settings folder at that shared test folder, so the window
 * sizes the form saves land there and can be read back by the next showing.
 */
namespace PriraTor.Tests.Framework.PluginUtils
{
    using System;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using PriraTor.PluginUtils.Common;
    using Xunit;

    /// <summary>Windows Forms under Mono takes one thread at a time: these tests run alone, after the others.</summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class FormsCollection
    {
        /// <summary>
        /// Every class marked with this name joins the one non-parallel collection; the settings
        /// tests use it as well.
        /// </summary>
        public const string Name = "PluginUtils forms";
    }

    [Collection(FormsCollection.Name)]
    public class ChooseFromListFormTests
    {
        public ChooseFromListFormTests()
        {
            // The form saves its place on closing.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", PluginSettingsTests.AppData);
        }

        /// <summary>Waits for the shown list form and does to it what a user would.</summary>
        internal static void WhenShown(Action<ChooseFromList_Form> user)
        {
            // A background thread, so a poll still running never keeps the test process alive; it
            // has no deadline and loops every 100 ms until a matching form appears.
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(100);
                    var form = Application.OpenForms.OfType<ChooseFromList_Form>().FirstOrDefault();
                    // Invoke needs a created handle, and the visibility check waits until the
                    // dialog is actually on screen rather than merely constructed.
                    if (form != null && form.IsHandleCreated && form.Visible)
                    {
                        // Invoke runs the action on the form's own thread and waits for it, so the
                        // reads and clicks are not made across threads.
                        form.Invoke(new Action(() => user(form)));
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Single throws unless the form holds exactly one ListView among its direct controls.
        /// </summary>
        private static ListView List(Form form) => form.Controls.OfType<ListView>().Single();

        [Fact]
        public void ReturnsTheItemTheUserPicks()
        {
            WhenShown(form =>
            {
                List(form).Items[1].Selected = true;
                ((Button)form.AcceptButton).PerformClick();
            });

            var items = new[] { "Folders", "Documents", "Users" };
            // Passed by ref and replaced with the chosen indexes; item 1 is "Documents", so an OK
            // click leaves {1}.
            var picked = new int[0];
            using (var form = new ChooseFromList_Form(new PluginSettings(null, new PluginLogger(null)), new PluginLogger(null)))
            {
                Assert.Equal(DialogResult.OK, form.ShowDialog("Select an Item", "Valid Values", ref items, false, "", ref picked, 0));
            }
            Assert.Equal(new[] { 1 }, picked);
        }

        [Fact]
        public void OpensAtTheSizeItClosedAt_AndWidensOnceForALongRow()
        {
            // What each showing opens at, which it closes (and is saved) at too; read on the form's thread, checked here.
            var sizes = new System.Drawing.Size[3];
            var column_widths = new int[3];
            var text_widths = new int[3];
            var list_widths = new int[3];
            var rows = new[] { new[] { "Folders" }, new[] { "Folders" }, new[] { "A description of an account far longer than the list is wide" } };
            for (var i = 0; i < rows.Length; i++)
            {
                // A copy per pass, because the lambda runs later on another thread and the shared
                // loop variable would have moved on by then.
                var shown = i;
                WhenShown(form =>
                {
                    sizes[shown] = form.Size;
                    var list = List(form);
                    column_widths[shown] = list.Columns[0].Width;
                    // The width the row's text needs in the list's font, compared below with the
                    // column width.
                    text_widths[shown] = TextRenderer.MeasureText(rows[shown][0], list.Font).Width;
                    list_widths[shown] = list.ClientSize.Width;
                    ((Button)form.CancelButton).PerformClick();
                });
                var items = rows[i];
                var picked = new int[0];
                // A new form each time, so a size can only carry over through the saved settings.
                using (var form = new ChooseFromList_Form(new PluginSettings(null, new PluginLogger(null)), new PluginLogger(null)))
                {
                    form.ShowDialog("Select an Item", "Valid Values", ref items, false, "", ref picked, 0);
                }
            }
            // The first two rows are the same short text, so the second showing opens at the size
            // the first closed and saved at.
            Assert.Equal(sizes[0], sizes[1]);
            // The long third row makes that showing wider than the saved size.
            Assert.True(sizes[2].Width > sizes[1].Width);
            for (var i = 0; i < rows.Length; i++)
            {
                // Nothing cut: the column is as wide as its row and ends inside the list.
                Assert.True(column_widths[i] >= text_widths[i]);
                Assert.True(column_widths[i] <= list_widths[i]);
            }
        }

        [Fact]
        public void CancelReturnsNoItem()
        {
            WhenShown(form =>
            {
                List(form).Items[0].Selected = true;
                ((Button)form.CancelButton).PerformClick();
            });

            var items = new[] { "Invoice", "Receipt" };
            var picked = new int[0];
            using (var form = new ChooseFromList_Form(new PluginSettings(null, new PluginLogger(null)), new PluginLogger(null)))
            {
                Assert.Equal(DialogResult.Cancel, form.ShowDialog("Select an Item", "Valid Values", ref items, false, "", ref picked, 0));
            }
            Assert.Empty(picked);
        }
    }
}
