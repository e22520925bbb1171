namespace PriraTor.Plugins.DorsaRix.Views
{
    /// <summary>
    /// How the output dialog files the scan: as a new document or as a new version of an existing one.
    /// </summary>
    public enum OutputDocumentMethods
    {
        NewDocument,
        NewVersion
    }
}
