using System;
using System.Data;

namespace PriraTor.Connectors.Odbc.Data
{
    /// <summary>
    /// The outcome of a query: the rows it returned, or the error message it failed with.
    /// </summary>
    internal sealed class DbQueryResult : DbResult, IDisposable
    {
        public DbQueryResult(DataTable data_table) => DataTable = data_table;

        public DbQueryResult(string error_message) : base(error_message)
        {
        }

        public DataTable DataTable { get; }

        public void Dispose() => DataTable?.Dispose();
    }
}
