using PriraTor.WebServices.Authentication.IdentityManagement;

namespace PriraTor.WebServices
{
    /// <summary>
    /// How callers sign in: the local administrator's password, the service API key and, when set,
    /// an identity provider.
    /// </summary>
    public class AuthenticationOptions
    {
        public required string AdminPassword { get; init; }

        /// <summary>
        /// Sent by services in the X-Api-Key header; an empty key accepts no caller.
        /// </summary>
        public required string ServiceApiKey { get; init; }

        public IdentityManagementOptions IdentityManagement { get; init; }
    }
}
