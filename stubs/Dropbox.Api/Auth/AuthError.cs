// Stands in for Dropbox.Api.Auth.AuthError of the Dropbox .NET SDK: why the API refused the access token.
namespace Dropbox.Api.Auth
{
    public sealed class AuthError
    {
        readonly string _tag;

        public AuthError(string tag)
        {
            _tag = tag;
        }

        public bool IsInvalidAccessToken => _tag == "invalid_access_token";

        public bool IsExpiredAccessToken => _tag == "expired_access_token";
    }
}
