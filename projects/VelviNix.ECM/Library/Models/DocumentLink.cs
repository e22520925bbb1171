namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// The ids of a created or revised document.
    /// </summary>
    public class DocumentLink
    {
        public int DocumentId { get; set; }

        public int DocumentSetId { get; set; }
    }
}
