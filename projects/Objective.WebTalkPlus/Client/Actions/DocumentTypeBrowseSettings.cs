/*
 * Init-only settings for the document-type browse dialog, copied field by field into the form
 * settings before the dialog opens.
 */
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    internal record DocumentTypeBrowseSettings
    {
        public WindowPosition FormPosition { get; init; }
        public string[] RootObjectTypes { get; init; }
        public bool ExpandTopLevelNodes { get; init; }
    }
}
