/*
 * Puts the upload task service behind HTTP routes. Adding a task first goes through the base
 * class's integration lookup. Every other route calls the service directly, and most of them run
 * inside Execute, which turns the service's exceptions into 404 or 400 responses. Tasks enter
 * through AddLicensedTask, which decodes passwords before storing, and leave through ToApiModel,
 * which encodes them again for the response.
 */
using System.Text;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.IntegrationServices.Api;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Converters;
using PriraTor.IntegrationServices.Core;
using PriraTor.IntegrationServices.Extensions;
using PriraTor.IntegrationServices.Integrations;
using PriraTor.IntegrationServices.Routing;
using PriraTor.IntegrationServices.Swagger;
using PriraTor.IntegrationServices.UploadTasks;
using PriraTor.IntegrationServices.UploadTasks.Exceptions;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using StatusCodes = Microsoft.AspNetCore.Http.StatusCodes;

namespace PriraTor.IntegrationServices.Controllers.V1;

/// <summary>
/// Asynchronous uploads: a task is added for a licensed integration and upload action, its files are written and
/// validated, then it is started, and its state is read back until it ends. Passwords travel Base64 encoded, as on the
/// upload routes, and are stored decoded.
/// </summary>
[Route("api/uploadTasks")]
internal class UploadTasksController : IntegrationControllerBase
{
    private readonly IUploadTaskService _uploadTaskService;

    /// <summary>
    /// The base class keeps the integrations manager and the logger; Execute writes to that logger
    /// as _logger.
    /// </summary>
    public UploadTasksController(IIntegrationsManager integrations_manager, IUploadTaskService upload_task_service, ILogger<UploadTasksController> logger)
        : base(integrations_manager, logger)
    {
        _uploadTaskService = upload_task_service;
    }

    /// <summary>
    /// Both callbacks ignore the connector, context and plugin they are given, so a connector and a
    /// classic plugin add their tasks the same way once the lookup succeeds.
    /// </summary>
    [HttpPost]
    [EISVersionedRoute("", ApiVersion.V1)]
    [SwaggerOperation(OperationId = "addUploadTask")]
    [SwaggerResponse(StatusCodes.Status200OK, Description = "Returns the added upload task", Type = typeof(UploadTask))]
    [SwaggerResponse(StatusCodes.Status404NotFound, Description = ResponseDescriptions.IntegrationNotFound)]
    public Task<IActionResult> AddTask([FromBody] UploadTask request)
    {
        // The same licence check and action lookup as the upload routes, before anything is stored.
        return ExecuteRequestAsync<IUpload>(request.IntegrationId, request.ActionId,
            connector_callback: (connector, operation_context, action_provider, context) => Task.FromResult(AddLicensedTask(request)),
            plugin_callback: plugin => Task.FromResult(AddLicensedTask(request)));
    }

    /// <summary>
    /// What adding a task does once the integration's licence check has let it through.
    /// </summary>
    internal IActionResult AddLicensedTask(UploadTask request)
    {
        // Runs inside Execute, so a task the service refuses is answered with 400 and its message.
        return Execute(() =>
        {
            // Decoding changes the request's own settings in place before the conversion, so the
            // stored task holds the plain passwords, read as UTF-8 text.
            SettingsUtil.DecodePasswordValues(request.ConnectionSettings, Encoding.UTF8);
            // Upload settings are decoded the same way as connection settings, because either list
            // may hold a password.
            SettingsUtil.DecodePasswordValues(request.UploadSettings, Encoding.UTF8);
            var task = UploadTaskConverter.ToDataModel(request);
            // The service keeps the task; the controller does not.
            _uploadTaskService.AddTask(task);
            // The task is read back from the service by its id, rather than echoing the request,
            // so the response shows the task as the service holds it, with passwords encoded again
            // by ToApiModel.
            return Ok(ToApiModel(_uploadTaskService.GetTask(task.TaskId)));
        });
    }

    /// <summary>
    /// Not wrapped in Execute, so exceptions here are not mapped to 404 or 400 by this controller.
    /// A modified_after with no zone is treated as server local time by ToUniversalTime: 10:00 sent
    /// to a server at UTC+2 filters from 08:00 UTC.
    /// </summary>
    [HttpGet]
    [EISVersionedRoute("", ApiVersion.V1)]
    [SwaggerOperation(OperationId = "getUploadTasks")]
    [SwaggerResponse(StatusCodes.Status200OK, Description = "Returns all upload tasks, or those changed after the given time", Type = typeof(IEnumerable<UploadTask>))]
    public IActionResult GetTasks([FromQuery] DateTime? modified_after = null, [FromQuery] bool include_details = false)
    {
        // Tasks keep their times in UTC.
        var tasks = modified_after == null
            ? _uploadTaskService.GetAll(include_details)
            : _uploadTaskService.Where(modified_after.Value.ToUniversalTime(), include_details);
        // Each task goes through ToApiModel, so every returned task has its passwords encoded, and
        // the list is built before the response is written.
        return Ok(tasks.Select(ToApiModel).ToList());
    }

    [HttpGet]
    [EISVersionedRoute("{task_id}", ApiVersion.V1)]
    [SwaggerOperation(OperationId = "getUploadTask")]
    [SwaggerResponse(StatusCodes.Status200OK, Description = "Returns the upload task", Type = typeof(UploadTask))]
    [SwaggerResponse(StatusCodes.Status404NotFound, Description = ResponseDescriptions.UploadTaskNotFound)]
    public IActionResult GetTask(long task_id)
    {
        // A missing task id becomes 404 through Execute.
        return Execute(() => Ok(ToApiModel(_uploadTaskService.GetTask(task_id))));
    }

    [HttpPut]
    [EISVersionedRoute("{task_id}/files/{name}", ApiVersion.V1)]
    [SwaggerOperation(OperationId = "writeUploadTaskFile")]
    [SwaggerResponse(StatusCodes.Status200OK, Description = "Writes (or appends) the file's content and returns its size", Type = typeof(long))]
    [SwaggerResponse(StatusCodes.Status404NotFound, Description = ResponseDescriptions.UploadTaskNotFound)]
    public IActionResult WriteTaskFile(long task_id, string name, [FromBody] FileContentStream content, [FromQuery] bool append = false)
    {
        // The request body stream is disposed when this block ends, after Execute has returned,
        // including when Execute turned a failure into a response.
        using (content)
        {
            // With append false the file's content is replaced, and with append true the body is
            // added to what was already written. The service's returned size is the response body.
            return Execute(() => Ok(_uploadTaskService.WriteTaskFile(task_id, name, content.Stream, append)));
        }
    }

    [HttpPost]
    [EISVersionedRoute("{task_id}/files/{name}/validate", ApiVersion.V1)]
    [SwaggerOperation(OperationId = "validateUploadTaskFile")]
    [SwaggerResponse(StatusCodes.Status200OK, Description = "The file's content is complete")]
    [SwaggerResponse(StatusCodes.Status404NotFound, Description = ResponseDescriptions.UploadTaskNotFound)]
    public IActionResult ValidateTaskFile(long task_id, string name)
    {
        // Success gives an empty 200, and an incomplete file comes back as 400 from Execute.
        return Execute(() =>
        {
            // Validation is expected before StartTask for each file written.
            _uploadTaskService.ValidateTaskFile(task_id, name);
            return Ok();
        });
    }

    [HttpPost]
    [EISVersionedRoute("{task_id}/start", ApiVersion.V1)]
    [SwaggerOperation(OperationId = "startUploadTask")]
    [SwaggerResponse(StatusCodes.Status200OK, Description = "The upload task is queued")]
    [SwaggerResponse(StatusCodes.Status404NotFound, Description = ResponseDescriptions.UploadTaskNotFound)]
    public IActionResult StartTask(long task_id)
    {
        return Execute(() =>
        {
            // Returns once the service accepts the start, and the upload's outcome is read later
            // through GetTask.
            _uploadTaskService.StartTask(task_id);
            return Ok();
        });
    }

    [HttpPost]
    [EISVersionedRoute("{task_id}/cancel", ApiVersion.V1)]
    [SwaggerOperation(OperationId = "cancelUploadTask")]
    [SwaggerResponse(StatusCodes.Status200OK, Description = "The queued or running upload task is asked to stop")]
    public IActionResult CancelTask(long task_id)
    {
        // No 404 is declared for this route, but a not-found exception from the service still
        // becomes 404 through Execute.
        return Execute(() =>
        {
            // The request to stop goes to the service, and the task's final state is read later
            // through GetTask.
            _uploadTaskService.CancelTask(task_id);
            return Ok();
        });
    }

    [HttpDelete]
    [EISVersionedRoute("{task_id}", ApiVersion.V1)]
    [SwaggerOperation(OperationId = "deleteUploadTask")]
    [SwaggerResponse(StatusCodes.Status200OK, Description = "The upload task is marked deleted")]
    [SwaggerResponse(StatusCodes.Status404NotFound, Description = ResponseDescriptions.UploadTaskNotFound)]
    public IActionResult DeleteTask(long task_id)
    {
        return Execute(() =>
        {
            // Marks the task deleted rather than returning it.
            _uploadTaskService.DeleteTask(task_id);
            return Ok();
        });
    }

    /// <summary>
    /// A task or file that does not exist gives 404; what the service refuses (an invalid task, a task in the wrong
    /// state, an incomplete file) gives 400 with its message.
    /// </summary>
    private IActionResult Execute(Func<IActionResult> action)
    {
        // Only the two not-found exceptions skip logging. Any other exception, expected or not, is
        // logged and answered with 400 rather than 500.
        try
        {
            return action();
        }
        catch (Exception ex) when (ex is UploadTaskNotFoundException or FileEntryNotFoundException)
        {
            // The exception's message becomes the 404 body.
            return NotFound(ex.Message);
        }
        catch (Exception ex)
        {
            // The whole exception is logged as the structured value, so its stack trace is kept.
            _logger.LogError("{ex}", ex);
            return BadRequest(ex.Message);
        }
    }

    /// <summary>
    /// The converter's lists are made once, so that the encoded passwords are the ones sent.
    /// </summary>
    private static UploadTask ToApiModel(UploadTasks.DataModels.UploadTask task)
    {
        // The converter's result can be changed safely here, since the stored task is read again
        // for each response.
        var model = UploadTaskConverter.ToApiModel(task);
        model.ConnectionSettings = model.ConnectionSettings?.ToList();
        model.UploadSettings = model.UploadSettings?.ToList();
        model.ConnectionSettings.EncodePasswords();
        model.UploadSettings.EncodePasswords();
        return model;
    }
}
