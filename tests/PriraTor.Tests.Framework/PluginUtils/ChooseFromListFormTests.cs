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
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(100);
                    var form = Application.OpenForms.OfType<ChooseFromList_Form>().FirstOrDefault();
                    if (form != null && form.IsHandleCreated && form.Visible)
                    {
                        form.Invoke(new Action(() => user(form)));
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
        }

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
            var closed = new System.Drawing.Size[3];
            var opened = new System.Drawing.Size[3];
            var rows = new[] { new[] { "Folders" }, new[] { "Folders" }, new[] { "A description of an account far longer than the list is wide" } };
            for (var i = 0; i < rows.Length; i++)
            {
                var shown = i;
                WhenShown(form =>
                {
                    opened[shown] = form.Size;
                    var list = List(form);
                    // Nothing cut: the column is as wide as its row and ends inside the list.
                    Assert.True(list.Columns[0].Width >= TextRenderer.MeasureText(rows[shown][0], list.Font).Width);
                    Assert.True(list.Columns[0].Width <= list.ClientSize.Width);
                    closed[shown] = form.Size;
                    ((Button)form.CancelButton).PerformClick();
                });
                var items = rows[i];
                var picked = new int[0];
                using (var form = new ChooseFromList_Form(new PluginSettings(null, new PluginLogger(null)), new PluginLogger(null)))
                {
                    form.ShowDialog("Select an Item", "Valid Values", ref items, false, "", ref picked, 0);
                }
            }
            Assert.Equal(closed[0], opened[1]);
            Assert.Equal(closed[0], closed[1]);
            Assert.True(opened[2].Width > closed[1].Width);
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
