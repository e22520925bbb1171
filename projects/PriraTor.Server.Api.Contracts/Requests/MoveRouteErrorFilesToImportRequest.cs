using System.Collections.Generic;

namespace PriraTor.Server.Api.Contracts.Requests;

public class MoveRouteErrorFilesToImportRequest
{
    /// <summary>
    /// Paths relative to the chosen errors folder.
    /// </summary>
    public IList<string> RelativeFilePaths { get; set; }
}
