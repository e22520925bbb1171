using System;

namespace PriraTor.Connectors.Odbc.Data
{
    /// <summary>
    /// A name to be quoted is a SQL date-time keyword (CURRENT_DATE...): quoted, it would name a column instead.
    /// </summary>
    internal sealed class SqlDateKeywordException : Exception
    {
        public SqlDateKeywordException(string keyword) : base($"'{keyword}' is a SQL date keyword, not a name.")
            => Keyword = keyword;

        public string Keyword { get; }
    }
}
