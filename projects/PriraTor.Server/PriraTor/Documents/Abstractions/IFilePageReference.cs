namespace PriraTor.Documents.Abstractions;

/// <summary>
/// A page of a document file.
/// </summary>
public interface IFilePageReference
{
}
