namespace PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Search
{
    /// <summary>
    /// What a message query asks Graph for: the filter expression, the attachment filter, the order and how many to
    /// take (0: no limit).
    /// </summary>
    public record MessageFilterOptions
    {
        public SearchExpression FilterExpression { get; init; } = SearchExpression.Empty;

        public EmailSearchFilter SearchResultFilter { get; init; }

        public bool NewestFirst { get; init; }

        public int DownloadCountLimit { get; init; }
    }
}
