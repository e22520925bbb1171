namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Placeholders
{
    /// <summary>Gives the value of a placeholder it knows, else null.</summary>
    internal interface IPlaceholderHandler
    {
        PlaceholderValue GetValue(string placeholder_text);
    }
}
