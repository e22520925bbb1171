/*
 * Drives ChoosePropertyItemsForm and CustomDataGridView on WinForms, as part of the shared forms
 * collection. ShowDialog blocks the test thread, so WhenShown first starts a background thread
 * that polls the open forms and runs the user's steps on the form's own thread through Invoke. The
 * asserts run after the dialog closes. The grid test reaches the protected key handling through a
 * small subclass.
 */
namespace PriraTor.Tests.Framework.IxmeVex
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using PriraTor.Connectors.IxmeVex.ApiClients.Models;
    using PriraTor.Connectors.IxmeVex.UI.Forms;
    using PriraTor.Tests.Framework.PluginUtils;
    using Xunit;

    /// <summary>
    /// Tests in one xunit collection do not run in parallel, so only one of these dialogs is open
    /// at a time.
    /// </summary>
    [Collection(FormsCollection.Name)]
    public class IxmeVexFormsTests
    {
        /// <summary>Waits for the shown property form and does to it what a user would.</summary>
        private static void WhenShown(Action<ChoosePropertyItemsForm> user)
        {
            new Thread(() =>
            {
                // The thread polls until a matching form shows, every 100 ms. Because it is a
                // background thread, it does not keep the process alive.
                while (true)
                {
                    Thread.Sleep(100);
                    var form = Application.OpenForms.OfType<ChoosePropertyItemsForm>().FirstOrDefault();
                    // Invoke needs a created handle, and a visible form means ShowDialog has
                    // really shown it.
                    if (form != null && form.IsHandleCreated && form.Visible)
                    {
                        form.Invoke(new Action(() => user(form)));
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Single: exactly one control of the type, with that text if one is given, must sit
        /// directly on the form. Nested controls are not searched.
        /// </summary>
        private static T Control<T>(Form form, string text = null) where T : Control =>
            form.Controls.OfType<T>().Single(c => text == null || c.Text == text);

        [Fact]
        public void DoubleClickedPropertyIsAppendedAndSaved()
        {
            string[] listed = null;
            WhenShown(form =>
            {
                var list = Control<ListBox>(form);
                listed = list.Items.Cast<string>().ToArray();
                list.SelectedItem = "ClientNumber";
                // OnDoubleClick is protected, so it is invoked by reflection to raise DoubleClick
                // as a user's double-click would.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
                Control<Button>(form, "Save").PerformClick();
            });

            // "{" and "}" wrap the picked name, which is added after the start text "Client ". A
            // double-click on ClientNumber therefore gives "Client {ClientNumber}".
            using (var form = new ChoosePropertyItemsForm(typeof(ClientData), "{", "}", "Client "))
            {
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                Assert.Equal("Client {ClientNumber}", form.ReturnString);
            }
            // The list shows every public property of ClientData in ordinal order. listed is set
            // on the UI thread before ShowDialog returns.
            Assert.Equal(typeof(ClientData).GetProperties().Select(p => p.Name).OrderBy(n => n, StringComparer.Ordinal), listed);
        }

        [Fact]
        public void CancelReturnsNoText()
        {
            WhenShown(form => Control<Button>(form, "Cancel").PerformClick());

            using (var form = new ChoosePropertyItemsForm(typeof(ClientData), "{", "}", "Client"))
            {
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
                // Cancel leaves ReturnString null, not the start text.
                Assert.Null(form.ReturnString);
            }
        }

        private class Grid : CustomDataGridView
        {
            /// <summary>
            /// ProcessDialogKey is protected: Press exposes it and returns whether the grid handled
            /// the key.
            /// </summary>
            public bool Press(Keys key) => ProcessDialogKey(key);
        }

        [Fact]
        public void GridKeepsTheCurrentCellOnReturn()
        {
            using (var form = new Form())
            using (var grid = new Grid { Parent = form })
            {
                grid.Columns.Add("a", "A");
                grid.Columns.Add("b", "B");
                grid.Rows.Add(3);
                form.Show();
                // The current cell is column 1, row 0.
                grid.CurrentCell = grid[1, 0];

                // Return is handled, and the current cell stays at column 1, row 0 instead of
                // moving down to row 1.
                Assert.True(grid.Press(Keys.Return));
                Assert.Equal(new[] { 1, 0 }, new[] { grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex });
            }
        }
    }
}
