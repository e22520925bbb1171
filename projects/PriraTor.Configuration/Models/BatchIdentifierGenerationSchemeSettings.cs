namespace PriraTor.Configuration.Models;

/// <summary>
/// How batch identifiers are numbered.
/// </summary>
public class BatchIdentifierGenerationSchemeSettings
{
    public string IncrementingBatchSuffix { get; set; } = string.Empty;
}
