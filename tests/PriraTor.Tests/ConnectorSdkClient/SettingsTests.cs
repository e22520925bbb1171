/*
 * Checks the settings collection and context helpers connectors rely on. Settings keep their
 * definition order, are looked up by id regardless of case, and return null for an unknown id. The
 * browse and change events can rewrite or cancel a value. The context fills placeholders and
 * message templates, and WindowPosition round-trips through its text form.
 */
namespace PriraTor.Tests.ConnectorSdkClient
{
    using System;
    using System.Linq;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Tools;
    using PriraTor.Connectors.Sdk.Extensions;
    using Xunit;

    /// <summary>The settings a connector defines, as the host stores, browses and changes them.</summary>
    public class SettingsTests
    {
        [Fact]
        public void DefinedSettings_ReadBackTheirDefaultsAndNewValues()
        {
            ISettings settings = new SettingCollection();
            settings.AddTextSetting("ServiceUrl", "Service URL", "", ConnectorTextBoxValidations.None, "https://x");
            settings.AddCheckBoxSetting("Recurse", "Recurse", "", "Yes", "No", true);
            settings.AddListSetting("Mode", "Mode", "", ConnectorEditModes.ReadOnly, "B", new[] { "A", "B" });
            settings.AddTextSetting("PageSize", "Page size", default_value: "50");

            Assert.Equal(new[] { "ServiceUrl", "Recurse", "Mode", "PageSize" }, settings.Select(s => s.Id));
            // The lookup with "serviceurl" finds "ServiceUrl", so ids are matched without regard
            // to case.
            Assert.Equal("https://x", settings["serviceurl"].Value);
            Assert.True(settings["Recurse"].Checked);
            // Clearing Checked stores the unchecked text, here "No", as the value.
            settings["Recurse"].Checked = false;
            Assert.Equal("No", settings["Recurse"].Value);
            Assert.Equal("B", settings["Mode"].Value);
            Assert.Equal(50, settings["PageSize"].ValueAsInt32(0));
            // An unknown id gives null rather than throwing.
            Assert.Null(settings["Missing"]);
        }

        [Fact]
        public void Browsing_StoresTheHandlersValueUnlessCancelled()
        {
            var settings = new SettingCollection();
            settings.AddBrowseSetting("Folder", "Folder");
            // Trace: the value starts empty, so the browsing handler makes it "/Sub", and the
            // changing handler then uppercases it to "/SUB". The browsing handler runs first.
            settings.SettingBrowsing += (sender, e) =>
            {
                if (e.NewValue == "keep")
                    e.Cancel = true;
                else
                    e.NewValue += "/Sub";
            };
            settings.SettingChanging += (sender, e) => e.NewValue = e.NewValue.ToUpperInvariant();

            Assert.True(settings.Browse(NullContext.Instance, null, "Folder"));
            Assert.Equal("/SUB", settings["Folder"].Value);

            // With the value "keep", the browsing handler cancels. Browse then returns false, and
            // the value stays "keep" rather than becoming "KEEP", so the changing handler had no
            // effect.
            settings["Folder"].Value = "keep";
            Assert.False(settings.Browse(NullContext.Instance, null, "Folder"));
            Assert.Equal("keep", settings["Folder"].Value);
        }

        [Fact]
        public void ReplacePlaceholders_ReplacesSecureOnesOnlyWhenAsked()
        {
            var context = new ActionContext(NullLogger.Instance);
            context.SetPlaceholder("S7", @"C:\Import");
            context.SetPlaceholder("Password", "secret", secure: true);

            // Without the option, a secure placeholder stays as its token, and an unknown
            // placeholder stays as it was.
            Assert.Equal(@"C:\Import <<Password>> <<Unknown>>", context.ReplacePlaceholders("<<S7>> <<Password>> <<Unknown>>"));
            Assert.Equal("secret", context.ReplacePlaceholders("<<Password>>", new ReplacePlaceholderOptions { IncludeSecurePlaceholders = true }));
            // The third argument transforms each replaced value, so C:\Import is returned wrapped
            // in single quotes.
            Assert.Equal("'C:\\Import'", context.ReplacePlaceholders("<<S7>>", null, value => "'" + value + "'"));
        }

        [Fact]
        public void UserErrorMessages_FillTheirTemplateInOrder()
        {
            var context = new ActionContext(NullLogger.Instance);

            // The named {InvoiceId} and the positional {1} are filled in argument order: 42 goes
            // to the first placeholder and "no vendor" to the second.
            context.LogUserErrorMessage("Invoice {InvoiceId} failed: {1}", 42, "no vendor");

            Assert.Equal("Invoice 42 failed: no vendor", context.UserErrorMessages.Single());
        }

        [Fact]
        public void WindowPosition_RoundTripsThroughItsSettingText()
        {
            var position = new WindowPosition();
            // A negative Left survives the round trip through text.
            position.ReadFromString(new WindowPosition { Left = -5, Top = 10, Width = 640, Height = 480 }.WriteToString());

            Assert.Equal((-5, 10, 640, 480), (position.Left, position.Top, position.Width, position.Height));
            // Text with only two parts throws FormatException instead of leaving a partial
            // position.
            Assert.Throws<FormatException>(() => position.ReadFromString("10,20"));
        }
    }
}
