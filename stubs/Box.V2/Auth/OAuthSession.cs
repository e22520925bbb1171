// Stands in for Box.V2.Auth.OAuthSession of the Box .NET SDK: the tokens a client sends.
namespace Box.V2.Auth
{
    public class OAuthSession
    {
        public OAuthSession(string access_token, string refresh_token, int expires_in, string token_type)
        {
            AccessToken = access_token;
            RefreshToken = refresh_token;
            ExpiresIn = expires_in;
            TokenType = token_type;
        }

        public string AccessToken { get; }

        public string RefreshToken { get; }

        public int ExpiresIn { get; }

        public string TokenType { get; }
    }
}
