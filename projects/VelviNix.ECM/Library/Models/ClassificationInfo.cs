/*
 * Plain data for one document class: its numeric id, its name and its abbreviation.
 */
namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// A document class.
    /// </summary>
    public class ClassificationInfo
    {
        public int ClassID { get; set; }

        public string Name { get; set; }

        public string Abbrev { get; set; }
    }
}
