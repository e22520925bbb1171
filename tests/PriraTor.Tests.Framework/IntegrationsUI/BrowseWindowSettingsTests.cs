namespace PriraTor.Tests.Framework.IntegrationsUI
{
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.UI;
    using PriraTor.Integrations.UI.BrowseWindow;
    using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
    using Xunit;

    /// <summary>
    /// The browse window settings the connectors' actions define and load (040, 043, 044, 095, 097). The browse window
    /// itself cannot run here: its presenters hold a WPF Window and its items an ImageSource, which Mono cannot load.
    /// </summary>
    public class BrowseWindowSettingsTests
    {
        [Fact]
        public void What_the_browse_window_leaves_in_its_settings_is_there_when_the_action_loads_them_again()
        {
            var settings = new SettingCollection();
            settings.AddBrowseWindowSettings("BrowseMailboxes");

            var loaded = settings.LoadBrowseWindowSettings("BrowseMailboxes");
            Assert.Null(loaded.FormPosition);
            Assert.Equal(DisplayTypes.Tiles, loaded.DisplayType);
            Assert.Equal(SortTypes.Type, loaded.SortType);

            loaded.DisplayType = DisplayTypes.List;
            loaded.SortType = SortTypes.ByName;
            loaded.FormPosition = new WindowPosition { Left = 5, Top = 6, Width = 700, Height = 500 };

            var reloaded = settings.LoadBrowseWindowSettings("BrowseMailboxes");
            Assert.Equal(DisplayTypes.List, reloaded.DisplayType);
            Assert.Equal(SortTypes.Name, reloaded.SortType);
            Assert.Equal("5,6,700,500", reloaded.FormPosition.WriteToString());
            Assert.False(settings["BrowseMailboxesBrowseWindowFormPosition"].Visible);

            // Another prefix names other settings: this action defined none, so the window opens as it would.
            Assert.Null(settings.LoadBrowseWindowSettings().FormPosition);
        }

        [Fact]
        public void A_stored_position_that_does_not_read_leaves_the_window_where_it_opens()
        {
            var settings = new SettingCollection();
            settings.AddBrowseWindowSettings();
            settings["BrowseWindowFormPosition"].Value = "left of the screen";

            Assert.Null(settings.LoadBrowseWindowSettings().FormPosition);
        }
    }
}
