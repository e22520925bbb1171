/*
 * Exposes administrator HTTP endpoints that control the route server, stream routing events, read
 * and configure the file logger, package log files as a zip, and summarise document metrics. Each
 * action reads or changes a service and returns at once, except the event stream, which stays open
 * for the length of the request. Most services are injected per action with FromServices. The
 * event bus and its logger are resolved from the stored service provider when a stream starts. The
 * route server is the one service held for the whole controller.
 */
using PriraTor.IO;
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Contracts.Requests;
using PriraTor.Server.Api.Contracts.Responses;
using PriraTor.Server.Events;
using PriraTor.Server.Metrics;
using PriraTor.WebServices.Identity;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using FileInfo = System.IO.FileInfo;

namespace PriraTor.Server.Web.Controllers;

public class AdminController : ControllerBase
{
    private readonly ILogger _logger;

    private readonly IRouteServer _routeServer;
    private readonly IServiceProvider _serviceProvider;


    /// <summary>
    /// Only the route server is checked for null here, so a missing route server fails construction
    /// and not a later request.
    /// </summary>
    public AdminController(ILogger<AdminController> logger, IRouteServer route_server, IServiceProvider service_provider)
    {
        _logger = logger;
        _routeServer = route_server ?? throw new ArgumentNullException(nameof(route_server));
        _serviceProvider = service_provider;
    }


    [HttpGet("api/admin/server/status", Name = "ServerStatus", Order = 0)]
    [ProducesResponseType(200, Type = typeof(ServerStatus))]
    [ProducesResponseType(401, Type = typeof(ApiError))]
    public IActionResult ServerStatus()
    {
        // Returns whatever status object the route server reports at the moment of the call.
        return Ok(_routeServer.Status);
    }


    [Authorize(Policy = "Administrator")]
    [HttpPost("api/admin/server/start", Name = "StartServer", Order = 1)]
    [ProducesResponseType(204)]
    [ProducesResponseType(401, Type = typeof(ApiError))]
    public IActionResult StartServer()
    {
        _routeServer.Start();
        return NoContent();
    }


    [Authorize(Policy = "Administrator")]
    [HttpPost("api/admin/server/stop", Name = "StopServer", Order = 2)]
    [ProducesResponseType(204)]
    [ProducesResponseType(401, Type = typeof(ApiError))]
    public IActionResult StopServer()
    {
        _routeServer.Stop();
        return NoContent();
    }


    [Authorize(Policy = "Administrator")]
    [HttpPost("api/admin/server/terminate", Name = "TerminateService", Order = 3)]
    [ProducesResponseType(204)]
    [ProducesResponseType(401, Type = typeof(ApiError))]
    public IActionResult TerminateService([FromServices]IUserManager user_manager)
    {
        // The caller's user name is resolved first so the warning records who asked for
        // termination before the service goes down.
        var username = user_manager.GetUserName(HttpContext.User);
        _logger.LogWarning("Terminating route service for user {UserName}", username);
        _routeServer.Terminate();
        return NoContent();
    }


    [Authorize(Policy = "Administrator")]
    [HttpGet("api/admin/routing-event-stream", Name = "StreamRoutingEvents", Order = 4)]
    [Produces("text/event-stream")]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task StreamRoutingEvents()
    {
        // Both services are resolved at request time from the service provider captured in the
        // constructor.
        var event_bus = _serviceProvider.GetRequiredService<IRoutingEventBus>();
        var logger = _serviceProvider.GetRequiredService<ILogger<RoutingEventStream>>();

        var event_stream = new RoutingEventStream(logger);
        // The stream must be subscribed before Process starts so that no events published during
        // the request are missed.
        event_bus.Subscribe(event_stream);
        try
        {
            await event_stream.Process(HttpContext);
        }
        finally
        {
            // Unsubscribing in finally means the bus stops delivering to this stream once the
            // request ends, whether Process returns or throws.
            event_bus.Unsubscribe(event_stream);
        }
    }


    [Authorize(Policy = "Administrator")]
    [HttpGet("api/admin/logs/info", Name = "GetFileLoggerInfo", Order = 5)]
    [ProducesResponseType(200, Type = typeof(FileLoggerInfo))]
    public IActionResult GetFileLoggerInfo([FromServices] IFileLogger file_logger)
    {
        // The logger's current settings are copied into the response model, so the reply is a
        // snapshot and later changes are not reflected in it.
        var file_logger_info = new FileLoggerInfo
        {
            Enabled = file_logger.Enabled,
            MinimumLevel = file_logger.MinSeverity,
            CurrentFilePath = file_logger.CurrentFilePath,
            LogDirectory = file_logger.LogDirectory
        };

        return Ok(file_logger_info);
    }


    [Authorize(Policy = "Administrator")]
    [HttpPost("api/admin/logs/configure", Name = "ConfigureFileLogger", Order = 6)]
    [ProducesResponseType(200, Type = typeof(void))]
    public IActionResult ConfigureFileLogger([FromBody] ConfigureFileLoggerRequest settings, [FromServices] IFileLogger file_logger)
    {
        // Only the enabled flag and the minimum severity are changed; the log directory and
        // current file path stay as they are.
        file_logger.Enabled = settings.Enabled;
        file_logger.MinSeverity = settings.MinimumLevel;

        return Ok();
    }


    [Authorize(Policy = "Administrator")]
    [HttpGet("/api/admin/logs/current", Name = "GetCurrentLog", Order = 7)]
    [ProducesResponseType(200, Type = typeof(string[]))]
    public IActionResult GetCurrentLog([FromServices] IFileLogger application_logs, [FromQuery(Name="limit")] int limit = 1000)
    {
        // The whole current log file is read into memory before any trimming is done.
        var lines = System.IO.File.ReadAllLines(application_logs.CurrentFilePath);
        // A positive limit keeps only the last limit lines, and zero or a negative limit returns
        // every line. For example, 1500 lines with the default of 1000 skips 500, while 300 lines
        // skips Math.Max(0, -700), which is 0.
        if (limit > 0)
        {
            lines = lines.Skip(Math.Max(0, lines.Length - limit)).ToArray();
        }

        return Ok(lines);
    }


    [Authorize(Policy = "Administrator")]
    [HttpGet("/api/admin/logs/downloadZip", Name = "DownloadLogFolderAsZip", Order = 8)]
    [Produces("application/zip", Type = typeof(FileResult))]
    public IActionResult DownloadLogFolderAsZip([FromServices] IFileLogger application_logs)
    {
        // Using temporary file is more memory efficient than jamming everything into a memory stream.
        // Delete the temporary file when the file stream is closed/disposed.
        var zip_file_name = Path.GetTempFileName();
        // The outer catch exists to remove the temp file if opening or filling the stream fails.
        try
        {
            // DeleteOnClose ties the temp file's life to this stream, so the file is removed when
            // the stream is disposed. That happens when the response has finished sending it, or
            // in the inner catch.
            var file_stream = new FileStream(zip_file_name, FileMode.Open, FileAccess.ReadWrite, FileShare.None, 4096, FileOptions.DeleteOnClose);
            try
            {
                // leaveOpen keeps the file stream usable after the archive is disposed; disposing
                // the archive writes out its central directory, which must happen before the
                // stream is rewound and returned.
                using (var zip = new System.IO.Compression.ZipArchive(file_stream, System.IO.Compression.ZipArchiveMode.Create, leaveOpen: true))
                {
                    // Only files with the .log extension at the top level of the log directory are
                    // added.
                    foreach (var log_path in Directory.EnumerateFiles(application_logs.LogDirectory, "*.log"))
                    {
                        // A failure on one file is logged and skipped, so a single locked or
                        // unreadable log does not abort the whole archive.
                        try
                        {
                            var log_info = new FileInfo(log_path);
                            var entry = zip.CreateEntry(log_info.Name, System.IO.Compression.CompressionLevel.Optimal);
                            // The entry keeps the file's own last write time, not the time the zip
                            // was built.
                            entry.LastWriteTime = new DateTimeOffset(log_info.LastWriteTime);
                            using (var fs = log_info.OpenRead())
                            using (var stream = entry.Open())
                            {
                                fs.CopyTo(stream);
                            }
                        }
                        catch (Exception ex)
                        {
                            _logger.LogWarning(ex, $"Add log file '{log_path}' to zip failed");
                        }
                    }
                }

                // The stream is rewound because writing the archive left the position at the end,
                // and the file result sends from the current position.
                file_stream.Position = 0;
                return File(file_stream, "application/zip", "logs.zip");
            }
            catch
            {
                // Disposing on failure closes the stream, and DeleteOnClose removes the temp file,
                // before the exception is rethrown.
                file_stream.Dispose(); // await using would be nicer, but we are in a try catch block
                throw;
            }
        }
        catch
        {
            // Last ditch attempt at cleaning up the temp file.
            // If this fails, let the OS take care of the temp file within its own time.
            new LoggedSafeFileDeleter(_logger).Delete(zip_file_name);
            // The exception is rethrown after cleanup, so the caller still sees the original
            // failure.
            throw;
        }
    }


    [Authorize(Policy = "Administrator")]
    [HttpGet("api/admin/metrics", Name = "GetMetrics", Order = 0)]
    [ProducesResponseType(200, Type=typeof(ServerMetrics))]
    public IActionResult GetMetrics([FromServices] IRouteServerMetrics server_metrics)
    {
        // Maps a rule's metrics to the API model, copying only its name and output count.
        RouteRuleMetrics ConvertToRuleModel(IRouteRuleMetrics rule)
        {
            return new RouteRuleMetrics
            {
                Name = rule.Name,
                OutputDocumentCount = rule.OutputDocumentCount
            };
        }

        // A route's output count is not read from the route but summed over its rules; for
        // example, rules with 3 and 4 outputs give the route 7.
        RouteMetrics ConvertToRouteModel(IRouteMetrics route)
        {
            return new RouteMetrics
            {
                Name = route.Name,
                ImportedDocumentCount = route.ImportedDocumentCount,
                MovedToErrorsFolderCount = route.MovedToErrorsFolderCount,
                OutputDocumentCount = route.Rules.Sum(rule => rule.OutputDocumentCount),
                Rules = [.. route.Rules.Select(ConvertToRuleModel)]
            };
        }

        // Routes are converted once into a list so the totals below are summed over the same
        // converted values and the source is enumerated only once.
        var routes = server_metrics.Routes.Select(ConvertToRouteModel).ToList();
        // Each server total is the sum of the matching per-route value, so the totals always agree
        // with the routes in the response.
        var result = new ServerMetrics
        {
            StartedAt = server_metrics.StartedAt,
            TotalImportedDocumentCount = routes.Sum(route => route.ImportedDocumentCount),
            TotalOutputDocumentCount = routes.Sum(route => route.OutputDocumentCount),
            TotalMovedToErrorsFolderCount = routes.Sum(route => route.MovedToErrorsFolderCount),
            Routes = routes
        };

        return Ok(result);
    }

}
