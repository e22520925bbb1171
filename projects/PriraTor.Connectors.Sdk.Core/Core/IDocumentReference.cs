namespace PriraTor.Connectors.Sdk.Core;

/// <summary>One named reference to a document, kept between the steps of a job.</summary>
public interface IDocumentReference
{
    string Name { get; }

    string UserDisplayName { get; }

    string UserDisplayValue { get; }

    string BarcodeValue { get; }

    string InternalValue { get; }

    DocumentReferenceTypes ReferenceType { get; }
}
