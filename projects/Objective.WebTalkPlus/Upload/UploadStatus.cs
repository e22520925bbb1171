
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>
    /// Success is 0, so a default-constructed result reports IsSuccess.
    /// </summary>
    internal enum UploadStatus
    {
        Success,
        Error,
        Unauthorised,
        Cancelled
    }
}
