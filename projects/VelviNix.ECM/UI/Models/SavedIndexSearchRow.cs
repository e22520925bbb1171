namespace PriraTor.Connectors.VelviNix.Ecm.UI.Models
{
    /// <summary>
    /// One row of a search form kept between runs: the field (at a view level) and its values joined by "||".
    /// </summary>
    public class SavedIndexSearchRow
    {
        public string FieldName { get; set; }

        public int? ViewLevel { get; set; }

        public string Value { get; set; }
    }
}
