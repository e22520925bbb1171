/*
 * Lists the files and folders in one of a route's error folders, or in a subfolder of it, as
 * FileSystemObject descriptors. GetErrorFilesRequest binds the route uid from the route, and a
 * required root_folder and an optional path from the query. The handler resolves the route, maps
 * RootFolder to a base directory and points a FileSystemEnumerator at it, moving into path when
 * one is given. Directories come first, and each group is sorted by name.
 */
using System.ComponentModel.DataAnnotations;
using System.IO;
using Ardalis.ApiEndpoints;
using PriraTor.Configuration.Models;
using PriraTor.Routing;
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Contracts.Responses;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Swashbuckle.AspNetCore.Annotations;

namespace PriraTor.Server.Web.Endpoints.Routes;

public class GetErrorFilesRequest
{
    [FromRoute(Name="uid")]
    public required string Uid { get; init; }

    [Required]
    [FromQuery(Name="root_folder")]
    public required RouteErrorFolders RootFolder { get; init; }

    /// <summary>
    /// A null or empty path lists the chosen base folder itself.
    /// </summary>
    [FromQuery(Name = "path")]
    public required string? Path { get; init; }
}

public class GetErrorFiles : EndpointBaseSync.WithRequest<GetErrorFilesRequest>.WithActionResult
{
    private readonly ILogger _logger;
    private readonly IRouteStore _routeStore;
    private readonly IRoutePathsProvider _routePathsProvider;

    public GetErrorFiles(ILogger<GetErrorFiles> logger, IRouteStore route_store, IRoutePathsProvider route_paths_provider)
    {
        _logger = logger;
        _routeStore = route_store;
        _routePathsProvider = route_paths_provider;
    }

    /// <summary>
    ///     Gets an error file object descriptors.
    /// </summary>
    [HttpGet("api/routes/{uid}/error-files")]
    [SwaggerOperation(OperationId = "GetRouteErrorFiles", Tags = new[] { "Routes" })]
    [ProducesResponseType(200, Type = typeof(IList<FileSystemObject>))]
    [ProducesErrorResponseType(typeof(ApiError))]
    public override ActionResult Handle([FromRoute] GetErrorFilesRequest request)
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

            // An unsupported folder value throws and ends in the catch as a 500.
            string root_path = request.RootFolder switch
            {
                RouteErrorFolders.Root => route_paths.ErrorPath,
                RouteErrorFolders.Generic => route_paths.GenericExceptionsFolder,
                RouteErrorFolders.Kfi => route_paths.KfiExceptionsFolder,
                RouteErrorFolders.Upload => route_paths.UploadExceptionsFolder,
                _ => throw new Exception($"Errors folder type '{request.RootFolder}' not supported:")
            };

            var enumerator = new FileSystemEnumerator(root_path);

            // Change to the requested directory
            if (!string.IsNullOrEmpty(request.Path))
            {
                var change_dir = enumerator.ChangeDirectory(request.Path);
                if (change_dir.IsFailed)
                {
                    // ChangeDirectory returns a single error, and its message becomes the 400
                    // body.
                    return BadRequest(new ApiError(change_dir.Errors.First().Message));
                }
            }

            // Validate requested directory
            if (!enumerator.Exists)
            {
                // This covers both a missing base folder and a missing subfolder, and the message
                // shows the absolute path.
                return NotFound(new ApiError($"Directory not found. Path='{enumerator.CurrentDirectory}'"));
            }

            // Order by directories first
            var children =  enumerator.EnumerateChildren();
            // With entries "b.txt", directory "c" and directory "a", the order is a, c, b.txt.
            // Names use the default string comparer.
            children = children
                .OrderBy(x => x.Type == FileSystemObjectTypes.Directory ? 0 : 1)
                .ThenBy(x => x.Name);

            // ToArray forces the lazy enumeration inside the try, so I/O errors while listing
            // become a 500 here.
            return Ok(children.ToArray());
        }
        catch (Exception exc)
        {
            _logger.LogError("{ex}", exc);
            return StatusCode(StatusCodes.Status500InternalServerError, new ApiError(exc.Message));
        }
    }
}
