/*
 * Asks an integration for lookup values: connection settings and client authorisation for the
 * target system, plus LookupSettings for the lookup itself.
 */
using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Models;

namespace PriraTor.IntegrationServices.Contracts.V1.Request
{
    /// <summary>A lookup with the connection and lookup settings.</summary>
    public class LookupRequest
    {
        public IEnumerable<SettingValue> ConnectionSettings { get; set; }

        public ClientAuthorisation ClientAuthorisation { get; set; }

        public IEnumerable<SettingValue> LookupSettings { get; set; }
    }
}
