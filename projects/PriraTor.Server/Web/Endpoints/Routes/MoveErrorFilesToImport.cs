/*
 * Moves chosen files from one of a route's error folders into its import folder by copying first
 * and deleting afterwards. Each relative path in the payload is checked through StrictPathBuilder
 * and must name an existing file. Each file is then copied into the import folder under its own
 * name, and the new FileStream stays open in output_streams. Only after every copy succeeds are
 * the sources deleted and the new files' lengths and paths returned. If anything stops the loop
 * first, the finally block deletes every copy made so far.
 */
using Ardalis.ApiEndpoints;
using PriraTor.Configuration.Models;
using PriraTor.IO;
using PriraTor.Routing;
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Contracts.Requests;
using PriraTor.Server.Api.Contracts.Responses;
using PriraTor.Server.Web.Exceptions;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.IO;
using FileInfo = System.IO.FileInfo;

namespace PriraTor.Server.Web.Endpoints.Routes;

public class MoveErrorFilesToImportRequest
{
    [FromRoute(Name="uid")]
    public required string Uid { get; init; }

    [Required]
    [FromQuery(Name="root_folder")]
    public required RouteErrorFolders RootFolder { get; init; }

    /// <summary>
    /// The body lists the files to move in RelativeFilePaths, each relative to the chosen error
    /// folder.
    /// </summary>
    [FromBody]
    public required MoveRouteErrorFilesToImportRequest Payload { get; init; }
}

public class MoveErrorFilesToImport : EndpointBaseAsync.WithRequest<MoveErrorFilesToImportRequest>.WithActionResult
{
    private readonly ILogger _logger;
    private readonly IRouteStore _routeStore;
    private readonly IRoutePathsProvider _routePathsProvider;
    /// <summary>
    /// CopyFileToImportDirectoryAsync compares these four codes with the low 16 bits of an
    /// IOException's HResult. The three exists codes map to FileAlreadyExistsException, and
    /// ERROR_INVALID_NAME maps to InvalidFileNameException.
    /// </summary>
    private const int ERROR_FILE_EXISTS = 80;
    private const int ERROR_ALREADY_EXISTS = 183;
    private const int ERROR_INVALID_NAME = 123;
    private const int EEXIST = 17; // what .NET gives on Linux and macOS for an existing file

    public MoveErrorFilesToImport(ILogger<GetErrorFiles> logger, IRouteStore route_store, IRoutePathsProvider route_paths_provider)
    {
        _logger = logger;
        _routeStore = route_store;
        _routePathsProvider = route_paths_provider;
    }

    /// <summary>
    ///     Moves error files to the route's import directory.
    /// </summary>
    [HttpPost("api/routes/{uid}/error-files/move-to-import")]
    [SwaggerOperation(OperationId = "MoveRouteErrorFilesToImport", Tags = new[] { "Routes" })]
    [ProducesDefaultResponseType(typeof(MoveRouteErrorFilesToImportResponse))]
    [ProducesErrorResponseType(typeof(ApiError))]
    public override async Task<ActionResult> HandleAsync([FromRoute] MoveErrorFilesToImportRequest request, CancellationToken cancellation_token = default)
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

            // The same folder mapping as the listing endpoints. An unsupported value throws and
            // becomes a 500.
            string root_directory = request.RootFolder switch
            {
                RouteErrorFolders.Root => route_paths.ErrorPath,
                RouteErrorFolders.Generic => route_paths.GenericExceptionsFolder,
                RouteErrorFolders.Kfi => route_paths.KfiExceptionsFolder,
                RouteErrorFolders.Upload => route_paths.UploadExceptionsFolder,
                _ => throw new Exception($"Errors folder type '{request.RootFolder}' not supported:")
            };

            // Ensure destination path on file system
            Directory.CreateDirectory(route_paths.ImportPath);

            // source_files holds the files to delete on success. output_streams holds every target
            // created so far, serving both as the rollback list and as the source of the
            // response's lengths and paths.
            var source_files = new List<FileInfo>();
            var output_streams = new List<FileStream>();
            // Set only after the sources are deleted, just before the Ok result, so every earlier
            // exit rolls back the copies.
            bool moved = false;
            try
            {
                // Stream each source file to import directory
                foreach (string relative_file_path in request.Payload.RelativeFilePaths)
                {
                    // An invalid, empty or missing entry aborts the whole request; files already
                    // copied before it are removed from the import folder in the finally block.
                    if (string.IsNullOrEmpty(relative_file_path))
                    {
                        return BadRequest(new ApiError("File path is null or empty."));
                    }

                    // Build secure path to requested resource
                    var path_builder = new StrictPathBuilder(root_directory);
                    if (!path_builder.Append(relative_file_path))
                    {
                        return BadRequest(new ApiError($"Invalid relative path '{relative_file_path}'."));
                    }

                    var source_file = new FileInfo(path_builder.FullPath);
                    if (!source_file.Exists)
                    {
                        return NotFound(new ApiError($"File not found. Path='{path_builder.FullPath}'"));
                    }

                    source_files.Add(source_file);
                    // Two entries with the same file name, even from different subfolders, collide
                    // here. The second CreateNew fails, that becomes FileAlreadyExistsException
                    // and a 500, and the first copy is removed in the finally block.
                    await CopyFileToImportDirectoryAsync(route_paths.ImportPath, source_file, output_streams).ConfigureAwait(false);
                }

                // Length and Name are read while the streams are still open, and Name is the
                // absolute target path.
                var file_infos = output_streams.Select(fs => new PriraTor.Server.Api.Contracts.Models.FileInfo { Length=fs.Length, Path=fs.Name }).ToArray();

                // Delete source files
                source_files.ForEach(file => new InformationLoggedSafeFileDeleter(_logger).Delete(file.FullName));

                // From here on the copies are kept.
                moved = true;
                return Ok(new MoveRouteErrorFilesToImportResponse { Files=file_infos.ToArray() });
            }
            finally
            {
                // Delete all destination files unless the move completed, whether it ended early
                // or with an exception
                if (!moved)
                {
                    // Each target is deleted while its stream is still open, which works because
                    // the streams were opened with FileShare.Delete. A target that already existed
                    // before this request is never in the list, so it is left alone.
                    output_streams.ForEach(fs => System.IO.File.Delete(fs.Name));
                }
                // Ensure all streams are closed
                output_streams.ForEach(fs => fs.Dispose());
            }

        }
        catch (Exception exc)
        {
            _logger.LogError("{ex}", exc);
            // Exceptions from the copy, including the mapped FileAlreadyExistsException and
            // InvalidFileNameException, arrive here after the finally block has run.
            return StatusCode(StatusCodes.Status500InternalServerError, new ApiError(exc.Message));
        }
    }

    private async Task CopyFileToImportDirectoryAsync(string import_path, FileInfo source_file, IList<FileStream> output_streams)
    {
        // Only the file name is kept, so files from different subfolders all land directly in the
        // import folder.
        string target_file = Path.Combine(import_path, source_file.Name);
        try
        {
            _logger.LogInformation($"Create file '{target_file}'");

            // CreateNew fails if the target already exists, so existing import files are never
            // overwritten. The stream is added to the list right after opening, so a copy that
            // fails midway is still rolled back.
            var file_stream = new FileStream(target_file, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.Delete, 4096, FileOptions.None);
            output_streams.Add(file_stream);

            _logger.LogInformation($"Copying file content");
            using var source_stream = source_file.OpenRead();
            await source_stream.CopyToAsync(file_stream).ConfigureAwait(false);
            file_stream.Flush();
        }
        catch (IOException ioex)
        {
            // For example, an HResult of 0x80070050 masked with 0xFFFF gives 0x50, which is 80 and
            // matches ERROR_FILE_EXISTS.
            switch (ioex.HResult & 0xFFFF)
            {
                case ERROR_FILE_EXISTS:
                case ERROR_ALREADY_EXISTS:
                case EEXIST:
                    throw new FileAlreadyExistsException(target_file);
                case ERROR_INVALID_NAME:
                    throw new InvalidFileNameException(source_file.Name);
            }
            // Any other I/O error is rethrown unchanged.
            throw;
        }

    }
}
