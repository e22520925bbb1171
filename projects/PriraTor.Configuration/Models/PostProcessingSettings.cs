namespace PriraTor.Configuration.Models;

/// <summary>
/// Settings applied after documents are processed.
/// </summary>
public class PostProcessingSettings
{
    public string LocalEmailAddresses { get; set; } = string.Empty;
}
