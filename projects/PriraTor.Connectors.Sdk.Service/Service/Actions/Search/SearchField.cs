using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service.Actions.Search;

/// <summary>A field of a search type that a filter can test, with the operators it allows.</summary>
public class SearchField
{
    public SearchField(string id, string name)
    {
        Id = id;
        Name = name;
    }

    public SearchField(string id, string name, IEnumerable<FilterOperators> operators, string default_value = null)
        : this(id, name)
    {
        Operators = operators;
        DefaultValue = default_value;
    }

    public string Id { get; }

    public string Name { get; }

    public IEnumerable<FilterOperators> Operators { get; }

    public string DefaultValue { get; }
}
