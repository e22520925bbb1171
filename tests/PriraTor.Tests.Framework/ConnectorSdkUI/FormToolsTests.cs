/*
 * Checks the host's FormTools under two dialog filters. With the user filter, the list form is
 * shown and driven by a callback that is handed to WhenShown before the call; the callback selects
 * rows and presses the accept button. With the normal filter, no form appears and the call answers
 * Cancel. Both tests belong to the forms collection, so they never run beside other tests that
 * show forms.
 */
namespace PriraTor.Tests.Framework.ConnectorSdkUI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.UI;
    using PriraTor.Tests.Framework.PluginUtils;
    using Xunit;

    /// <summary>The host's FormTools: its list form as the older context.FormTools offers it, and no form where user dialogs are not acceptable.</summary>
    [Collection(FormsCollection.Name)]
    public class FormToolsTests
    {
        public FormToolsTests()
        {
            // The form saves its place on closing.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", PluginSettingsTests.AppData);
        }

        [Fact]
        public void ContextFormTools_ReturnTheItemsTheUserPicks()
        {
            // The callback is registered before the form exists. It selects the first and third
            // rows and clicks accept, so the picks come back in list order without the middle
            // item.
            ChooseFromListFormTests.WhenShown(form =>
            {
                var list = form.Controls.OfType<ListView>().Single();
                list.Items[0].Selected = true;
                list.Items[2].Selected = true;
                ((Button)form.AcceptButton).PerformClick();
            });
            // The tools are used through the older IContextFormTools interface, whose overload
            // returns the picks as an enumerable through its out parameter.
            IContextFormTools tools = new FormTools(DialogFilter.User);

            var result = tools.ShowChooseFromListForm("Choose Tenants", "Tenants", new[] { "Demo Company", "Acme", "Globex" }, new string[0], true, out IEnumerable<string> picked);

            Assert.Equal(ActionResult.Success, result);
            Assert.Equal(new[] { "Demo Company", "Globex" }, picked);
        }

        [Fact]
        public void WithoutUserDialogs_NoFormIsShown_AndTheListAnswersCancel()
        {
            // With the Normal filter, user dialogs are suppressed.
            IFormTools tools = new FormTools(DialogFilter.Normal);

            var result = tools.ShowChooseFromListForm("Choose Tenant", "Tenants", new[] { "Demo Company", "Acme" }, "Acme", out string picked);

            // No form is shown, so the call answers Cancel and picked comes back as the value
            // passed in, Acme.
            Assert.Equal(ActionResult.Cancel, result);
            Assert.Equal("Acme", picked);
        }
    }
}
