namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// The properties given to a new document or version; null values are not sent.
    /// </summary>
    public class CreateDocumentOptions
    {
        public string Title { get; set; }
        public string Author { get; set; }
        public string Comment { get; set; }
        public string Description { get; set; }
        public string Keywords { get; set; }
        public string Summary { get; set; }
        public CustomPropertyValue[] CustomProperties { get; set; }
    }
}
