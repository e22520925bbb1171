
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>An upload step's outcome with the value it gave.</summary>
    internal record UploadResult<T>
    {
        public UploadStatus Status { get; init; }
        public string ErrorMessage { get; init; }
        public T Value { get; init; }
        public bool IsSuccess => Status == UploadStatus.Success;
        public bool Succeeded => IsSuccess;

        /// <summary>
        /// Only Status and ErrorMessage are copied, so Value starts as default(T).
        /// </summary>
        public static implicit operator UploadResult<T>(UploadResult result) => new UploadResult<T> { Status = result.Status, ErrorMessage = result.ErrorMessage };
    /// <summary>
    /// Value is lost when converting back.
    /// </summary>
    public static implicit operator UploadResult(UploadResult<T> result) => new UploadResult { Status = result.Status, ErrorMessage = result.ErrorMessage };
    }
}
