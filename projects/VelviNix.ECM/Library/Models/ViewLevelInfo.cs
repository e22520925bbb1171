namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// A view that can be searched, by name and the name shown.
    /// </summary>
    public class ViewLevelInfo
    {
        public string DisplayName { get; set; }

        public string ViewName { get; set; }
    }
}
