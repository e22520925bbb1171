namespace PriraTor.Connectors.Xero.Library
{
    /// <summary>
    /// Request options of a paged query; pages count from 1.
    /// </summary>
    public class PagedRequestOptions : RequestOptions
    {
        public int Page { get; set; }
    }
}
