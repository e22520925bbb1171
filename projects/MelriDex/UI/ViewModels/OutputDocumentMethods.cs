namespace PriraTor.Connectors.MelriDex.UI.ViewModels
{
    /// <summary>
    /// How the output view saves the document: as a new document in a folder or as a new version of a document.
    /// </summary>
    public enum OutputDocumentMethods
    {
        NewDocument,
        NewVersion
    }
}
