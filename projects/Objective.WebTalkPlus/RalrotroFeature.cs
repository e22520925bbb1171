
namespace PriraTor.Connectors.ObjectiveWebTalkPlus
{
    /// <summary>Whether the Ralrotro upload handling is turned on for the connector.</summary>
    internal record RalrotroFeature(bool IsEnabled);
}
