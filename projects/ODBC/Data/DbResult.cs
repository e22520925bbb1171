namespace PriraTor.Connectors.Odbc.Data
{
    /// <summary>
    /// The outcome of a SQL statement: success, or the error message it failed with.
    /// </summary>
    internal class DbResult
    {
        public DbResult(string error_message = null) => ErrorMessage = error_message;

        public bool Succeeded => ErrorMessage == null;

        public string ErrorMessage { get; }
    }
}
