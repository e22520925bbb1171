using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service.Actions.Search;

/// <summary>A kind of search a connector offers, with the fields it can be filtered on.</summary>
public class SearchType
{
    public SearchType(string id, string name)
    {
        Id = id;
        Name = name;
    }

    public SearchType(string id, string name, IEnumerable<SearchField> fields)
        : this(id, name)
    {
        if (fields != null)
            Fields.AddRange(fields);
    }

    /// <summary>Older form, with a description of the search.</summary>
    public SearchType(string id, string name, string description, IEnumerable<SearchField> fields)
        : this(id, name, fields)
    {
        Description = description;
    }

    public string Id { get; }

    public string TypeId => Id;

    public string Name { get; }

    public string Description { get; }

    public List<SearchField> Fields { get; set; } = new List<SearchField>();

    public bool Default { get; set; }

    public bool Editable { get; set; }
}
