namespace PriraTor.Server.Web;

internal static class ReturnUrlHelper
{
    // Allows local paths only
    public static string ToLocalRedirectUrl(string return_url)
    {
        if (!Uri.TryCreate(return_url, UriKind.RelativeOrAbsolute, out var uri))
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
