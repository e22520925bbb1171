namespace PriraTor.Connectors.FinancialEdgeNxt.Forms
{
    /// <summary>A field a search form can search on: the result member's name, its label and its kind.</summary>
    internal class SearchField
    {
        public SearchField(string name, string display_name, FieldDataTypes data_type)
        {
            Name = name;
            DisplayName = display_name;
            DataType = data_type;
        }

        public string Name { get; }

        public string DisplayName { get; }

        public FieldDataTypes DataType { get; }

        public override string ToString() => DisplayName;
    }
}
