namespace PriraTor.Connectors.QuabeVex.ContentManager.Library
{
    /// <summary>
    /// A location search: the search clauses and the most results to return.
    /// </summary>
    internal class GetLocations
    {
        public string Filter { get; set; }

        public int Take { get; set; }
    }
}
