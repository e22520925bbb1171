/*
 * Builds an UploadTaskJob for a task id and hands it the logger, integrations manager and file
 * store this factory received once, so every job it makes shares those same instances.
 */
using PriraTor.IntegrationServices.Integrations;

namespace PriraTor.IntegrationServices.UploadTasks;

/// <summary>
/// Makes the job that runs one upload task.
/// </summary>
internal class UploadTaskJobFactory
{
    private readonly ILogger _logger;
    private readonly IIntegrationsManager _integrationsManager;
    private readonly UploadFileStore _fileStore;

    public UploadTaskJobFactory(ILogger<UploadTaskJob> logger, IIntegrationsManager integrations_manager, UploadFileStore file_store)
    {
        _logger = logger;
        _integrationsManager = integrations_manager;
        _fileStore = file_store;
    }

    /// <summary>
    /// Nothing is cached, so each call makes a new job, even for a task id that was asked for
    /// before.
    /// </summary>
    public UploadTaskJob Create(long task_id)
    {
        return new UploadTaskJob(task_id, _logger, _integrationsManager, _fileStore);
    }
}
