
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>The outcome of one upload step: success, an error or an unauthorised answer, with its message.</summary>
    internal class UploadResult
    {
        public UploadStatus Status { get; init; }
        public string ErrorMessage { get; init; }
        public bool IsSuccess => Status == UploadStatus.Success;
        /// <summary>
        /// Succeeded and IsSuccess are the same test.
        /// </summary>
        public bool Succeeded => IsSuccess;

        public static UploadResult Success() => new UploadResult { Status = UploadStatus.Success };
        /// <summary>
        /// Returns the generic record, not UploadResult, so the value travels with the status.
        /// </summary>
        public static UploadResult<T> Success<T>(T value) => new UploadResult<T> { Status = UploadStatus.Success, Value = value };
        public static UploadResult Error(string message) => new UploadResult { Status = UploadStatus.Error, ErrorMessage = message };
        public static UploadResult Unauthorised(string message) => new UploadResult { Status = UploadStatus.Unauthorised, ErrorMessage = message };
    }
}
