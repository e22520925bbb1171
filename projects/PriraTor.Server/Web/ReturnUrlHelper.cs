namespace PriraTor.Server.Web;

internal static class ReturnUrlHelper
{
    // Allows local paths only
    public static string ToLocalRedirectUrl(string return_url)
    {
        // A relative URL is read against a placeholder host, as GetComponents needs an absolute URI.
        if (!Uri.TryCreate(new Uri("http://localhost/"), return_url, out var uri))
        {
            // Unparsable input falls back to the app root.
            return "~/";
        }

        // Absolute URLs lose their scheme and host, so the result is always an app-relative "~"
        // path.
        return "~" + uri.GetComponents(
            UriComponents.Path | UriComponents.Query | UriComponents.Fragment,
            UriFormat.SafeUnescaped);
    }
}
