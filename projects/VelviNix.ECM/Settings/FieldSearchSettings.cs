namespace PriraTor.Connectors.VelviNix.Ecm.Settings
{
    /// <summary>
    /// How one field is searched: its caption, input and comparison, its default value, and other fields the same
    /// value is also looked for in.
    /// </summary>
    public class FieldSearchSettings
    {
        public FieldSearchSettings()
        {
        }

        public FieldSearchSettings(string field_name)
        {
            FieldName = field_name;
        }

        public string FieldName { get; set; }

        public string DisplayName { get; set; }

        public int? ViewLevel { get; set; }

        public FieldInputTypes InputType { get; set; }

        public FieldComparisonTypes ComparisonType { get; set; }

        public string[] AdditionalQueryFields { get; set; }

        public string DefaultValue { get; set; }
    }
}
