/*
 * Document auto-submit trigger: Never is 0, and AfterExtractionCompletes is 1.
 */
namespace PriraTor.Configuration.Models;

public enum AutoSubmitDocumentWhen
{
    Never,
    AfterExtractionCompletes
}
