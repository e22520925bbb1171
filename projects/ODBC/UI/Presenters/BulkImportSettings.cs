namespace PriraTor.Connectors.Odbc.UI.Presenters
{
    /// <summary>
    /// The bulk import's settings as the editor changes them in place.
    /// </summary>
    internal class BulkImportSettings
    {
        public string SearchQuery { get; set; }

        public int CommandTimeout { get; set; }

        public string RecordFilePath { get; set; }

        public string RecordUpdateStatement { get; set; }
    }
}
