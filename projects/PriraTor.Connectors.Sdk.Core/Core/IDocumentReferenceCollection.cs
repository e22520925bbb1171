using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Core;

/// <summary>References an action adds for the document it imported or uploaded; names are unique, ignoring case.</summary>
public interface IDocumentReferenceCollection : IEnumerable<IDocumentReference>
{
    IDocumentReference this[int index] { get; }

    IDocumentReference this[string name] { get; }

    int Count { get; }

    IEnumerable<string> Names { get; }

    /// <summary>Adds a reference; false when the name is already present.</summary>
    bool Add(string name, string display_name, string display_value, string internal_value, string barcode_value = null, DocumentReferenceTypes reference_type = DocumentReferenceTypes.None);

    bool Contains(string name);

    bool ContainsType(DocumentReferenceTypes reference_type);

    IDocumentReference ItemByIndex(int index);

    IDocumentReference ItemByName(string name);

    IDocumentReference FirstItemByType(DocumentReferenceTypes reference_type);
}
