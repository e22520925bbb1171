namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// One condition of a search: field, DAS operator ("eq", "contains", "ge"...) and value.
    /// </summary>
    public class SearchCondition
    {
        public string FieldName { get; set; }

        public string Operator { get; set; }

        public string Value { get; set; }

        /// <summary>Joined to the condition before by "and" (else "or").</summary>
        public bool And { get; set; } = true;
    }
}
