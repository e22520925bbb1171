namespace PriraTor.Connectors.FinancialEdgeNxt.Forms
{
    /// <summary>A result column of a search form: the result member's name and its header.</summary>
    internal class DisplayMember
    {
        public DisplayMember(string name, string header)
        {
            Name = name;
            Header = header;
        }

        public string Name { get; }

        public string Header { get; }
    }
}
