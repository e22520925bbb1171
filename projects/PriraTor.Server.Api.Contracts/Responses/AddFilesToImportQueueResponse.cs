using System.Collections.Generic;
using PriraTor.Server.Api.Contracts.Models;

namespace PriraTor.Server.Api.Contracts.Responses;

/// <summary>
/// The files written to the route's import folder.
/// </summary>
public class AddFilesToImportQueueResponse
{
    public AddFilesToImportQueueResponse(IList<FileInfo> files)
    {
        Files = files;
    }

    public IList<FileInfo> Files { get; }
}
