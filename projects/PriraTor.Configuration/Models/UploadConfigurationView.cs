namespace PriraTor.Configuration.Models;

/// <summary>
/// An upload as listed, with the uids of the objects it refers to.
/// </summary>
public class UploadConfigurationView
{
    public string ChainToUploadUid { get; set; } = string.Empty;
    public string SourceKfiUid { get; set; } = string.Empty;
}
