namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// A note added to a new document (notes without a title are skipped).
    /// </summary>
    public class DocumentNote
    {
        public string Title { get; set; }

        public string Text { get; set; }
    }
}
