/*
 * Holds three string settings for numbering document identifiers, each starting as an empty string
 * rather than null, with no rules of its own.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// How document identifiers are numbered.
/// </summary>
public class DocumentIdentifierGenerationSchemeSettings
{
    public string IncrementingDocumentIdentifier { get; set; } = string.Empty;
    public string IncrementingDocumentIdentifierForDay { get; set; } = string.Empty;
    public string PreviousDocumentIdentifierForDay { get; set; } = string.Empty;
}
