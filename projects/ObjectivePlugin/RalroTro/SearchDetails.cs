namespace ObjectivePlugin.RalroTro
{
    /// <summary>
    /// The last file search of a DMB upload and the file it found, reused when the next search is the same.
    /// </summary>
    public class SearchDetails
    {
        public string FileCatalogueId { get; set; }
        public string SearchField { get; set; }
        public string QueryOperator { get; set; }
        public string FieldValue { get; set; }
        public string ReturnId { get; set; }
    }
}
