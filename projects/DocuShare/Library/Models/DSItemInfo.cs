namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// An object as browse and search list it.
    /// </summary>
    public class DSItemInfo
    {
        public string Handle { get; set; }
        public int HandleNum { get; set; }
        public string Type { get; set; }
        public string Title { get; set; }
        public bool IsCollection { get; set; }
        public bool IsLocked { get; set; }
        public string MimeType { get; set; }
        public string ParentHandle { get; set; }
    }
}
