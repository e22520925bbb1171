/*
 * Holds the references attached to a document. Each is a DocumentReference with a name, a label
 * and value for the user, a barcode value, an internal value and a reference type.
 * DocumentReferences stores them in a dictionary keyed by name that ignores case under the current
 * culture, and returns them by name, by position or by type. Add keeps the first entry for a name
 * and returns false for later ones instead of replacing it or throwing.
 */
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;

namespace PriraTor.IntegrationServices.Connectors;    

/// <summary>
/// Every property is required and init-only, so all six must be set in the initializer when an
/// instance is created.
/// </summary>
internal class DocumentReference : IDocumentReference
{
    public required string Name
    {
        get;init;
    }

    public required string UserDisplayName
    {
        get;init;
    }

    public required string UserDisplayValue
    {
        get;init;
    }

    public required string BarcodeValue
    {
        get;init;
    }

    public required string InternalValue
    {
        get;init;
    }

    public required DocumentReferenceTypes ReferenceType
    {
        get;init;
    }
}

internal class DocumentReferences : IDocumentReferenceCollection
{
    private readonly Dictionary<string, DocumentReference> _references;

    public DocumentReferences()
    {
        _references = new Dictionary<string, DocumentReference>(StringComparer.CurrentCultureIgnoreCase);
    }

    public IDocumentReference this[int index]
    {
        // An index out of range throws ArgumentOutOfRangeException from ElementAt, and ItemByIndex
        // does the same.
        get => _references.Values.ElementAt(index);
    }

    public IDocumentReference this[string name]
    {
        // An unknown name throws KeyNotFoundException, as it does in ItemByName, so call Contains
        // first when the name may be absent.
        get => _references[name];
    }

    public int Count
    {
        get => _references.Count;
    }

    public IEnumerable<string> Names
    {
        get => _references.Keys;
    }

    /// <summary>
    /// Add document reference
    /// </summary>
    /// <param name="name"></param>
    /// <param name="display_name"></param>
    /// <param name="display_value"></param>
    /// <param name="internal_value"></param>
    /// <param name="barcode_value"></param>
    /// <param name="reference_type"></param>
    /// <returns></returns>
    public bool Add(string name, string display_name, string display_value, string internal_value, string barcode_value, DocumentReferenceTypes reference_type)
    {
        // For example, adding "Invoice" and then "INVOICE" stores only the first, and the second
        // call returns false.
        if (!Contains(name))
        {
            _references.Add(name, new DocumentReference
            {
                Name = name,
                UserDisplayName = display_name,
                UserDisplayValue = display_value,
                InternalValue = internal_value,
                BarcodeValue = barcode_value,
                ReferenceType = reference_type
            });
            return true;
        }
        return false;
    }

    public bool Contains(string name)
    {
        return _references.ContainsKey(name);
    }

    public bool ContainsType(DocumentReferenceTypes reference_type)
    {
        return _references.Values.Any(item => item.ReferenceType == reference_type);
    }

    public IDocumentReference ItemByIndex(int index)
    {
        return _references.Values.ElementAt(index);
    }

    public IDocumentReference ItemByName(string name)
    {
        return _references[name];
    }

    public IDocumentReference? FirstItemByType(DocumentReferenceTypes reference_type)
    {
        // Returns null when no reference has the type. ContainsType answers the same question as a
        // bool.
        return _references.Values.FirstOrDefault(item => item.ReferenceType == reference_type);
    }

    public IEnumerator<IDocumentReference> GetEnumerator()
    {
        return (IEnumerator<IDocumentReference>)_references.Values.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return (System.Collections.IEnumerator)_references.Values.GetEnumerator();
    }
}
