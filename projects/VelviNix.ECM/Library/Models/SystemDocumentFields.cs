namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// The built-in document field a schema field is, or Other.
    /// </summary>
    public enum SystemDocumentFields
    {
        Other,
        Precis,
        DocumentDate,
        Class,
        Author,
        ResponsibleOfficer,
        CallSite,
        CallType
    }
}
