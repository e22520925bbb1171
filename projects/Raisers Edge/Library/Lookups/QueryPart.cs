namespace PriraTor.Connectors.RaisersEdge.Library.Lookups
{
    /// <summary>
    /// One step of a lookup query, typed by the stage that reads it.
    /// </summary>
    internal class QueryPart<T>
    {
        public QueryPart(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
