
namespace PriraTor.Connectors.ObjectiveWebTalkPlus
{
    /// <summary>The state an uploaded document or version is left in.</summary>
    internal enum DocumentStates
    {
        Current,
        Draft,
        Publish
    }
}
