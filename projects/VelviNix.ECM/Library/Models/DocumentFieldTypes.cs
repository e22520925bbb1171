namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// The data type of a document field.
    /// </summary>
    public enum DocumentFieldTypes
    {
        String,
        Number,
        Date,
        DateTime,
        Custom
    }
}
