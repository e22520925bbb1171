namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// A CMIS quick-add profile: the default values a new document can be created with.
    /// </summary>
    public class QuickAddProfile
    {
        public long Id { get; set; }

        public string Name { get; set; }
    }
}
