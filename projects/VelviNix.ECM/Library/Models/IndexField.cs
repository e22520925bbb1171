namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// One field value of a found index.
    /// </summary>
    public class IndexField
    {
        public string Caption { get; set; }

        public int DisplayOrder { get; set; }

        public string ShortName { get; set; }

        public string Value { get; set; }
    }
}
