/*
 * The files that a move of error files to import reports, with their paths and lengths.
 */
using System.Collections.Generic;
using PriraTor.Server.Api.Contracts.Models;

namespace PriraTor.Server.Api.Contracts.Responses;

public class MoveRouteErrorFilesToImportResponse
{
    public IList<FileInfo> Files { get; set; }
}
