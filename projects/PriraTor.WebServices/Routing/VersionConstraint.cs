/*
 * Lets an action match only requests of one API version. The version is read from a named request
 * header and falls back to DefaultVersion when the header is missing or unusable. For example,
 * with AllowedVersion 2 and DefaultVersion 1, a request without the header resolves to 1 and is
 * rejected, while one with the header value "2" is accepted.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ActionConstraints;

namespace PriraTor.WebServices.Routing
{
    public class VersionConstraint : IActionConstraint
    {
        public VersionConstraint(string version_header_key, int allowed_version, int default_version)
        {
            VersionHeaderKey = version_header_key;
            AllowedVersion = allowed_version;
            DefaultVersion = default_version;
        }

        public string VersionHeaderKey { get; }
        public int DefaultVersion { get; }
        public int AllowedVersion { get; }
        public int Order { get; set; }

        public bool Accept(ActionConstraintContext context)
        {
            if (!TryGetVersion(context.RouteContext.HttpContext.Request, out var version))
            {
                version = DefaultVersion;
            }

            return version == AllowedVersion;
        }

        private bool TryGetVersion(HttpRequest request, out int version)
        {
            // Only the first header value is parsed. A missing header, an empty value list or a
            // non-integer value all return false.
            if (request.Headers.TryGetValue(VersionHeaderKey, out var headers) && headers.Any() && int.TryParse(headers.First(), out version))
            {
                return true;
            }

            version = 0;
            return false;
        }
    }
}
