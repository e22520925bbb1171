using System;

namespace PriraTor.Connectors.RaisersEdge.Library.Lookups
{
    /// <summary>
    /// A sub item a query does not support, told apart from other parse errors.
    /// </summary>
    internal class SubQueryException : Exception
    {
        public SubQueryException(string message) : base(message)
        {
        }
    }
}
