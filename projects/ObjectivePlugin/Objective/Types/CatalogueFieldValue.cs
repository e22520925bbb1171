namespace ObjectivePlugin.Objective.Types
{
    /// <summary>
    /// A value for a field of a catalogue, from a "catalogue||field||value" triplet.
    /// </summary>
    public class CatalogueFieldValue
    {
        public string CatalogueId { get; set; }
        public string FieldName { get; set; }
        public string FieldValue { get; set; }
    }
}
