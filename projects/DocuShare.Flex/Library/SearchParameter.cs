namespace PriraTor.Connectors.DocuShare.Flex.Library
{
    /// <summary>
    /// One search term: the property it is matched against (Property names it for a Custom search)
    /// and the value, which may hold * wildcards.
    /// </summary>
    public class SearchParameter
    {
        public SearchTypes SearchType { get; set; }

        public string Term { get; set; }

        public string Property { get; set; }
    }
}
