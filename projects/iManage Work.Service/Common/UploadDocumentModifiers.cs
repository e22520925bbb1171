namespace PriraTor.Connectors.iManageWork.Common;

/// <summary>
/// What decides how a document is uploaded: a new document, a new version or a replaced version, and how.
/// </summary>
public class UploadDocumentModifiers
{
    public int ClientAttributeNumber { get; set; }
    public int MatterAttributeNumber { get; set; }
    public bool CreateMissingFolders { get; set; }
    public bool SupervisedImportMode { get; set; }
    public bool DeclareAsRecord { get; set; }
    public string PopulateClientUsingMatter { get; set; }
    public string DocumentForIncrement { get; set; }
    public string DocumentForReplacement { get; set; }
    public string CopyProfileFromDocument { get; set; }
}
