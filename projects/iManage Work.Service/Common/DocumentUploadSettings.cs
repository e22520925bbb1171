/*
 * Settings of an upload action, read alongside each upload's DocumentUploadFields.
 */
namespace PriraTor.Connectors.iManageWork.Common;

/// <summary>
/// An upload action's settings.
/// </summary>
public class DocumentUploadSettings
{
    public bool AutoSearch { get; set; }
    /// <summary>
    /// UploadFolderOptionsBuilder uses these custom numbers as keys for the client and matter
    /// parts.
    /// </summary>
    public int ClientAttribute { get; set; }
    public int MatterAttribute { get; set; }
    public int MaxResults { get; set; }
    public bool CreateMissingFolders { get; set; }
    public bool BypassDocumentUpload { get; set; }
    public bool SupervisedImportMode { get; set; }
}
