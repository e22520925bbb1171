/*
 * Holds how a client authorised an upload task, with an optional OAuth access token and its expiry
 * time.
 */
#nullable enable

using System;

namespace PriraTor.IntegrationServices.UploadTasks.DataModels
{
    internal class ClientAuthorisation
    {
        public ClientAuthorisationType Type { get; set; }
        public string? OAuthAccessToken { get; set; }
        public DateTime? OAuthExpiryTime { get; set; }
    }
}
