namespace PriraTor.MFiles.WebApi
{
    /// <summary>A signed-in session of one user in one vault: the authentication token every request carries.</summary>
    public sealed class ClientSession
    {
        public ClientSession(string vault_guid, string username, string token)
        {
            VaultGuid = vault_guid;
            Username = username;
            Token = token;
        }

        public string VaultGuid { get; }

        public string Username { get; }

        public string Token { get; }
    }
}
