namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Placeholders
{
	/// <summary>
	/// The value resolved for a placeholder.
	/// </summary>
	internal record PlaceholderValue(string Value);
}
