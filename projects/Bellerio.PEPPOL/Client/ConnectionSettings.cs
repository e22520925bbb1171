/*
 * Record carrying the service base address plus the OAuth client id, secret and redirect URI,
 * settable only during initialisation.
 */
using System;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.Bellerio.PEPPOL.Client
{
    internal record ConnectionSettings
    {
        #region Properties

        public Uri ServiceUrl { get; init; }

        public string ClientId { get; init; }

        public string ClientSecret { get; init; }

        public string RedirectUri { get; init; }

        #endregion
    }
}
