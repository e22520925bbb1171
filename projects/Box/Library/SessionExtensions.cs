using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.OAuth;

namespace PriraTor.Connectors.Box.Library
{
    /// <summary>
    /// The session calls of the auth repository under the SDK session's names: a valid access token, and dropping it
    /// so that the next one is renewed.
    /// </summary>
    internal static class SessionExtensions
    {
        public static Task<string> GetAccessTokenAsync(this ISession session)
        {
            return session.GetTokenAsync();
        }

        public static Task InvalidateAsync(this ISession session)
        {
            session.Invalidate();
            return Task.CompletedTask;
        }
    }
}
