namespace PriraTor.Connectors.WorkSite.Client
{
    /// <summary>
    /// What the WorkSite search form searches: the mode, its database (blank: the connection's), and the parent class or
    /// custom attribute value and the custom attribute number its mode uses.
    /// </summary>
    internal class SearchFormParameters
    {
        public SearchModes SearchMode { get; set; }
        public string FormTitle { get; set; }
        public string DatabaseName { get; set; }
        public bool AutoSearch { get; set; }
        public int CustomAttributeNumber { get; set; }
        public string ParentCustomAttributeName { get; set; }
        public string ParentDocumentClassName { get; set; }
    }
}
