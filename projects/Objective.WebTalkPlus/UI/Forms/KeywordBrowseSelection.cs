
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms
{
    /// <summary>The keyword picked in the keyword browse form, with the id and name paths from its library down.</summary>
    internal record KeywordBrowseSelection
    {
        public string Id { get; init; }
        public string Name { get; init; }
        public string IdPath { get; init; }
        public string NamePath { get; init; }
    }
}
