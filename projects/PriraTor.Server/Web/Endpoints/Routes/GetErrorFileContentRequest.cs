using System.ComponentModel.DataAnnotations;
using PriraTor.Routing;
using Microsoft.AspNetCore.Mvc;

namespace PriraTor.Server.Web.Endpoints.Routes;

/// <summary>
/// Route uid, folder type and the file's path relative to that folder, for reading one error file.
/// </summary>
public class GetErrorFileContentRequest
{
    [FromRoute(Name = "uid")]
    public required string Uid { get; init; }

    [Required]
    [FromQuery(Name = "root_folder")]
    public required RouteErrorFolders RootFolder { get; init; }

    [FromQuery(Name = "path")]
    public required string RelativeFilePath { get; init; }
}
