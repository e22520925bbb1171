namespace PriraTor.Connectors.Sdk.Service.Actions.Search;

/// <summary>Older form of a search field: a text field offers Equal, Contains, StartsWith and EndsWith, another Equal alone.</summary>
public class SearchFieldInfo : SearchField
{
    public SearchFieldInfo(string id, string name, bool text)
        : base(id, name, text ? new[] { FilterOperators.Equal, FilterOperators.Contains, FilterOperators.StartsWith, FilterOperators.EndsWith } : new[] { FilterOperators.Equal })
    {
    }
}
