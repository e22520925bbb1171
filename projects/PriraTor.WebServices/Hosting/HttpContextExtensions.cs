/*
 * Formats request details for log lines: the path followed by its query string, and the client IP
 * address joined to its port by a colon.
 */
using Microsoft.AspNetCore.Http;

namespace PriraTor.WebServices.Hosting
{
    internal static class HttpContextExtensions
    {
        public static string RequestUri(this HttpContext context)
        {
            return context.Request.Path + context.Request.QueryString;
        }

        public static string ClientEndpoint(this HttpContext context)
        {
            return context.Connection.RemoteIpAddress + ":" + context.Connection.RemotePort;
        }
    }
}
