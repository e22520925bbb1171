using PriraTor.IntegrationServices.Api;
using PriraTor.WebServices.Routing;
using Microsoft.AspNetCore.Mvc.Filters;

namespace PriraTor.IntegrationServices.Filters;

/// <summary>
/// Tells the caller, in the response headers, the server's version and the API version of the
/// versioned route that answered.
/// </summary>
internal class ApiHeadersFilter : IResultFilter
{
    private static readonly string ServerVersion = typeof(ApiHeadersFilter).Assembly.GetName().Version.ToString();

    public void OnResultExecuting(ResultExecutingContext context)
    {
        var headers = context.HttpContext.Response.Headers;
        headers[CommonHeaders.ServerVersion] = ServerVersion;

        var route = context.ActionDescriptor.EndpointMetadata.OfType<VersionedRoute>().FirstOrDefault();
        if (route is not null)
        {
            headers[CommonHeaders.ApiVersion] = route.Version.ToString();
        }
    }

    public void OnResultExecuted(ResultExecutedContext context)
    {
    }
}
