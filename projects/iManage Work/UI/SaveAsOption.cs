namespace PriraTor.Connectors.iManageWork.UI;

/// <summary>
/// How an output document is saved: a new document, a new version of the document, or in place of its version.
/// </summary>
internal enum SaveAsOption
{
    NewDocument,
    NewVersion,
    NewRevision
}
