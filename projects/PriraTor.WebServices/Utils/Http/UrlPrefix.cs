/*
 * Splits a base address into scheme, host name and port strings and keeps the full input as Url.
 * WebServiceHost relies on it to choose the endpoints it binds and whether to use HTTPS.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;

namespace PriraTor.WebServices.Utils.Http
{
    public sealed class UrlPrefix
    {
        public UrlPrefix(string url, string scheme, string hostname, string port)
        {
            Url = url;
            Scheme = scheme;
            Hostname = hostname;
            Port = port;
        }

        public string Url { get; }
        public string Scheme { get; }
        public string Hostname { get; }
        public string Port { get; }

        public static bool TryParse(string url_prefix, [NotNullWhen(true)] out UrlPrefix result)
        {
            Match match = Regex.Match(url_prefix, @"^(?<scheme>\w+)://(?<hostname>[^/:]+)(:(?<port>\d+))?");

            if (!match.Success)
            {
                result = null;
                return false;
            }

            result = new UrlPrefix(url_prefix, match.Groups["scheme"].Value, match.Groups["hostname"].Value, match.Groups["port"].Value);

            return true;
        }
    }
}
