namespace PriraTor.Connectors.DocuShare.Library
{
    /// <summary>
    /// One search term: what it is matched against (Property names the property of a Custom search) and
    /// the value, which may hold * wildcards.
    /// </summary>
    public class SearchParameter
    {
        public SearchTypes SearchType { get; set; }

        public string Term { get; set; }

        public string Property { get; set; }
    }
}
