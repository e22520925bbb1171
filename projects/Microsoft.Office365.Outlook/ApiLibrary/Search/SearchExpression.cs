namespace PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Search
{
    /// <summary>
    /// A parsed filter expression as the Graph $filter it stands for (empty: no filter).
    /// </summary>
    public class SearchExpression
    {
        public static readonly SearchExpression Empty = new(string.Empty);

        public SearchExpression(string odata_filter)
        {
            ODataFilter = odata_filter;
        }

        public string ODataFilter { get; }
    }
}
