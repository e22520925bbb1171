using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Integrations.UI.BrowseWindow
{
    /// <summary>
    /// The hidden settings in which an action keeps its browse window's last position, display and sort. A prefix
    /// tells apart the settings of several browse windows of one action.
    /// </summary>
    public static class BrowseWindowSettingsExtensions
    {
        private const string FORM_POSITION = "BrowseWindowFormPosition";
        private const string DISPLAY_TYPE = "BrowseWindowDisplayType";
        private const string SORT_TYPE = "BrowseWindowSortType";

        public static void AddBrowseWindowSettings(this ISettings settings, string prefix = "")
        {
            settings.AddTextSetting(prefix + FORM_POSITION, "Browse Window Position").Visible = false;
            settings.AddTextSetting(prefix + DISPLAY_TYPE, "Browse Window Display").Visible = false;
            settings.AddTextSetting(prefix + SORT_TYPE, "Browse Window Sort").Visible = false;
        }

        public static IBrowseWindowSettings LoadBrowseWindowSettings(this ISettings settings, string prefix = "")
        {
            return new BrowseWindowSettings(settings[prefix + FORM_POSITION], settings[prefix + DISPLAY_TYPE], settings[prefix + SORT_TYPE]);
        }
    }
}
