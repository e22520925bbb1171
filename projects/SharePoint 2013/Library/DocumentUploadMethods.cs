namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// What an upload does to a document that already exists.
    /// </summary>
    public enum DocumentUploadMethods
    {
        NewVersion,
        ReplaceDocument
    }
}
