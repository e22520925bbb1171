namespace PriraTor.Connectors.Odbc.Client.Actions
{
    /// <summary>
    /// Whether one record's file was imported and its row updated.
    /// </summary>
    internal sealed class ImportRecordResult
    {
        public ImportRecordResult(bool success) => Success = success;

        public bool Success { get; }
    }
}
