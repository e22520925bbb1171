namespace PriraTor.IntegrationServices.Contracts.V1.Response
{
    /// <summary>An error answer carrying its detail.</summary>
    public class ErrorResponse<T>
    {
        public ErrorResponse(T error)
        {
            Error = error;
        }

        public T Error { get; }
    }
}
