using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Contracts.Responses;

namespace PriraTor.Server.Api.Client;

/// <summary>
/// The route server's route calls (api/routes...).
/// </summary>
public class RoutesClient : ApiClientBase
{
    public RoutesClient(Uri base_address, HttpMessageHandler handler, ILogger logger)
        : base(base_address, handler, logger)
    {
    }

    public async Task<IList<Route>> GetRouteListAsync(CancellationToken cancellation_token = default)
    {
        var response = await SendAsync<RouteListResponse>(HttpMethod.Get, "api/routes", null, cancellation_token).ConfigureAwait(false);
        return response.Routes;
    }

    /// <summary>Writes the files into the route's import folder; the files the server made, with their paths and lengths.</summary>
    public async Task<IList<FileInfo>> AddFilesToImportQueueAsync(string route_uid, IEnumerable<UploadFile> files, CancellationToken cancellation_token = default)
    {
        using var form = FileParts("files", files);
        var response = await SendAsync<AddFilesToImportQueueResponse>(HttpMethod.Post, $"api/routes/{Uri.EscapeDataString(route_uid)}/queue/files", form, cancellation_token).ConfigureAwait(false);
        return response.Files;
    }
}
