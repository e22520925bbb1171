namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// A call site.
    /// </summary>
    public class CallSiteInfo
    {
        public int SiteID { get; set; }

        public string SiteName { get; set; }
    }
}
