using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings
{
    internal record KeywordBrowseSettings
    {
        public WindowPosition FormPosition { get; init; }
        public string KeywordLibraryId { get; init; }
    }
}
