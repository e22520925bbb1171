/*
 * Moves document references between the SDK's IDocumentReferenceCollection and arrays of the
 * contract's DocumentReference. The host builds an in-memory Collection with Map and hands it to
 * an action. After the action has added to it, the other Map turns it back into an array.
 * Collection keeps its references in a list in insertion order and finds them by name without
 * regard to case.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;

public static class DocumentReferenceMapper
{
    public static DocumentReference[] Map(IDocumentReferenceCollection document_references)
    {
        // Each of the six properties is copied into a new DTO, in the collection's enumeration
        // order.
        return document_references.Select(reference => new DocumentReference
        {
            Name = reference.Name,
            UserDisplayName = reference.UserDisplayName,
            UserDisplayValue = reference.UserDisplayValue,
            BarcodeValue = reference.BarcodeValue,
            InternalValue = reference.InternalValue,
            ReferenceType = reference.ReferenceType
        }).ToArray();
    }

    /// <summary>Adds the references to the collection (one whose name it already holds is left as it is).</summary>
    public static void MapTo(IEnumerable<DocumentReference> document_references, IDocumentReferenceCollection target)
    {
        foreach (var reference in document_references)
        {
            target.Add(reference.Name, reference.UserDisplayName, reference.UserDisplayValue, reference.InternalValue, reference.BarcodeValue, reference.ReferenceType);
        }
    }

    /// <summary>A collection holding the references (the host side: what an action adds is read back with Map).</summary>
    public static IDocumentReferenceCollection Map(IEnumerable<DocumentReference> document_references)
    {
        var collection = new Collection();
        MapTo(document_references ?? Enumerable.Empty<DocumentReference>(), collection);
        return collection;
    }

    /// <summary>
    /// A DTO that also implements IDocumentReference, so the DTO's properties serve the interface
    /// and Collection can store it directly.
    /// </summary>
    private sealed class Reference : DocumentReference, IDocumentReference
    {
    }

    private sealed class Collection : IDocumentReferenceCollection
    {
        private readonly List<IDocumentReference> _items = new();

        public IDocumentReference this[int index] => _items[index];

        /// <summary>
        /// A case-insensitive search that returns the first match, or null when no item has that
        /// name; Contains relies on that null.
        /// </summary>
        public IDocumentReference this[string name] => _items.FirstOrDefault(item => string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase));

        public int Count => _items.Count;

        public IEnumerable<string> Names => _items.Select(item => item.Name);

        public bool Add(string name, string display_name, string display_value, string internal_value, string barcode_value = null, DocumentReferenceTypes reference_type = DocumentReferenceTypes.None)
        {
            // A duplicate name is rejected by a case-insensitive comparison: after Add("Id", ...),
            // a call to Add("ID", ...) returns false and the first entry stays.
            if (Contains(name))
                return false;
            _items.Add(new Reference { Name = name, UserDisplayName = display_name, UserDisplayValue = display_value, InternalValue = internal_value, BarcodeValue = barcode_value, ReferenceType = reference_type });
            return true;
        }

        public bool Contains(string name) => this[name] != null;

        public bool ContainsType(DocumentReferenceTypes reference_type) => FirstItemByType(reference_type) != null;

        public IDocumentReference ItemByIndex(int index) => this[index];

        public IDocumentReference ItemByName(string name) => this[name];

        /// <summary>
        /// Compares the type with ==, so only items whose ReferenceType equals the argument exactly
        /// are found.
        /// </summary>
        public IDocumentReference FirstItemByType(DocumentReferenceTypes reference_type) => _items.FirstOrDefault(item => item.ReferenceType == reference_type);

        public IEnumerator<IDocumentReference> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
