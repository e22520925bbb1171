
namespace PriraTor.Connectors.ObjectiveWebTalkPlus
{
    /// <summary>The Status upload field's text ("Current", "Draft", "Publish", any case) as a document state; Draft otherwise.</summary>
    internal class DocumentStatesMapper
    {
        public DocumentStates Map(string value) => Enum.TryParse<DocumentStates>(value?.Trim(), true, out var state) ? state : DocumentStates.Draft;
    }
}
