
namespace PriraTor.Connectors.ObjectiveWebTalkPlus
{
    /// <summary>An upload custom field's name, value and chosen type.</summary>
    internal interface IReadOnlyCustomField
    {
        string Name { get; }
        string Value { get; }
        string SelectedType { get; }
    }
}
