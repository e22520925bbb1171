using PriraTor.WebServices;

namespace PriraTor.IntegrationServices;

/// <summary>
/// Every property is required, so the object cannot be built without setting all of them.
/// </summary>
public sealed class ServiceConfiguration
{
    public required AuthenticationOptions AuthenticationOptions { get; init; }
    /// <summary>
    /// Specifies the number of background worker threads to be used by the upload manager.
    /// </summary>
    public required int UploadWorkerThreadCount { get; init; }
    /// <summary>
    /// Specifies the number of days to retain completed/failed upload tasks before deleting them.
    /// </summary>
    public required int DaysToKeepCompletedUploadTasks { get; init; }
    /// <summary>
    /// Specifies the number of days to retain deleted upload tasks before deleting them.
    /// </summary>
    public required int DaysToKeepDeletedUploadTasks { get; init; }
    /// <summary>
    ///  Specifies the location on disk that downloaded files are to be stored.
    /// </summary>
    public required string DownloadsCacheFolder { get; init; }
    /// <summary>
    /// Specifies the location on disk that upload tasks are stored.
    /// </summary>
    public required string UploadTasksFolder { get; init; }
    /// <summary>
    /// Specifies the location of the configuration service static files.
    /// </summary>
    public required string WebContentFolder { get; init; }
    /// <summary>
    /// Specifies the location of the configuration service static files that are shared by other web services.
    /// </summary>
    public required string WebCommonFolder { get; init; }
    /// <summary>
    /// Specifies the hosting path base.
    /// </summary>
    public required string HostPathBase { get; init; }
}
