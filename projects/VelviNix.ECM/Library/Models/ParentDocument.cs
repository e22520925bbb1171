namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// The compound document a new document is added to, by document id or else by document set id.
    /// </summary>
    public class ParentDocument
    {
        public int? DocumentId { get; set; }

        public int? DocumentSetId { get; set; }
    }
}
