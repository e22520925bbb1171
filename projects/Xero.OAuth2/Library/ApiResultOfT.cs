namespace PriraTor.Connectors.Xero.Library
{
    /// <summary>
    /// The outcome of an API call with the object it returned.
    /// </summary>
    public class ApiResult<T> : ApiResult
    {
        public T Value { get; set; }
    }
}
