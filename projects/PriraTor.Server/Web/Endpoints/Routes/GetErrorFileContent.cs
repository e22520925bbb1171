/*
 * Streams one file from a route's error folders as an octet-stream download. The route is looked
 * up by uid, and RootFolder picks which of its error folders serves as the base. RelativeFilePath
 * is joined onto that base through StrictPathBuilder, which rejects empty, "." and ".." segments.
 * A missing route or file gives 404, an empty or rejected path gives 400, and any exception gives
 * a 500 with its message.
 */
using Ardalis.ApiEndpoints;
using PriraTor.Configuration.Models;
using PriraTor.Routing;
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Contracts.Responses;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Swashbuckle.AspNetCore.Annotations;
using FileInfo = System.IO.FileInfo;

namespace PriraTor.Server.Web.Endpoints.Routes;

public class GetErrorFileContent : EndpointBaseSync.WithRequest<GetErrorFileContentRequest>.WithActionResult
{
    private readonly ILogger _logger;
    private readonly IRouteStore _routeStore;
    private readonly IRoutePathsProvider _routePathsProvider;

    public GetErrorFileContent(ILogger<GetErrorFiles> logger, IRouteStore route_store, IRoutePathsProvider route_paths_provider)
    {
        _logger = logger;
        _routeStore = route_store;
        _routePathsProvider = route_paths_provider;
    }

    /// <summary>
    ///     Gets the content of an error file.
    /// </summary>
    [HttpGet("api/routes/{uid}/error-files/content")]
    [SwaggerOperation(OperationId = "DownloadRouteErrorFile", Tags = new[] { "Routes" })]
    [Produces("application/octet-stream", Type = typeof(FileResult))]
    [ProducesErrorResponseType(typeof(ApiError))]
    public override ActionResult Handle([FromRoute] GetErrorFileContentRequest request)
    {
        try
        {
            // Find and validate the route
            RouteConfiguration? route = _routeStore.FindByUid(request.Uid);
            if (route == null)
            {
                return NotFound(new ApiError("Route not found."));
            }

            RoutePaths route_paths = _routePathsProvider.ForRoute(route);

            // An enum value with no case throws, and the catch turns it into a 500.
            string root_path = request.RootFolder switch
            {
                RouteErrorFolders.Root => route_paths.ErrorPath,
                RouteErrorFolders.Generic => route_paths.GenericExceptionsFolder,
                RouteErrorFolders.Kfi => route_paths.KfiExceptionsFolder,
                RouteErrorFolders.Upload => route_paths.UploadExceptionsFolder,
                _ => throw new Exception($"Errors folder type '{request.RootFolder}' not supported:")
            };

            // Validate relative path from request
            if (string.IsNullOrEmpty(request.RelativeFilePath))
            {
                return BadRequest(new ApiError("File path is required."));
            }

            // Build secure path to requested resource
            var path_builder = new StrictPathBuilder(root_path);
            if (!path_builder.Append(request.RelativeFilePath))
            {
                return BadRequest(new ApiError($"Invalid relative path '{request.RelativeFilePath}'."));
            }

            var file_info = new FileInfo(path_builder.FullPath);
            if (!file_info.Exists)
            {
                // The 404 message includes the absolute path that was built.
                return NotFound(new ApiError($"File not found. Path='{path_builder.FullPath}'"));
            }

            // The stream is not wrapped in using, because that would close it before the
            // FileResult writes it. RegisterForDispose closes it once the response completes.
            var file_stream = file_info.OpenRead();
            HttpContext.Response.RegisterForDispose(file_stream);

            const string MIME_OCTETSTREAM = "application/octet-stream";
            // The on-disk file name becomes the suggested download name.
            return File(file_stream, MIME_OCTETSTREAM, file_info.Name);
        }
        catch (Exception exc)
        {
            _logger.LogError("{ex}", exc);
            return StatusCode(StatusCodes.Status500InternalServerError, new ApiError(exc.Message));
        }
    }
}
