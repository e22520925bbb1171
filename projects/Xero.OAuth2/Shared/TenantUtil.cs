/*
 * Lists the tenants a session's sign-in connected. It asks Xero's connections endpoint with the
 * session's bearer token, then fetches each tenant's organisations and pairs the first one's name
 * with the tenant id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Xero.Library;
using PriraTor.Connectors.Xero.Library.Model;

namespace PriraTor.Connectors.Xero.Shared
{
    /// <summary>
    /// The tenants the session's sign-in connected, each named by its organisation.
    /// </summary>
    public static class TenantUtil
    {
        /// <summary>
        /// One HttpClient is shared by every call rather than made per request.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient();

        public static async Task<List<TenantNameAndId>> GetTenantNamesAndIds(IContext context, IXeroSession session)
        {
            var tenants = new List<TenantNameAndId>();
            // The address goes through XeroServer.Address, so XERO_SERVER_URL can point the call
            // at another host.
            using (var request = new HttpRequestMessage(HttpMethod.Get, XeroServer.Address("https://api.xero.com/connections")))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", await session.GetTokenAsync().ConfigureAwait(false));
                using (var response = await Http.SendAsync(request).ConfigureAwait(false))
                {
                    var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // The body is read before the status is checked, so a failure's exception
                    // carries the status code and the server's text.
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new HttpRequestException($"Listing the connected tenants failed: {(int)response.StatusCode} {text}");
                    }

                    foreach (var tenant in JsonConvert.DeserializeObject<List<Tenant>>(text))
                    {
                        // Organisations are fetched one tenant after another; a tenant with no
                        // organisations gets a null name.
                        var organisations = await new XeroClient(context, session, tenant.TenantId).GetOrganisationsAsync().ConfigureAwait(false);
                        context.LogDebugMessage(LogLevel.Debug, $"Tenant '{tenant.TenantId}' type '{tenant.TenantType}'");
                        tenants.Add(new TenantNameAndId(organisations.FirstOrDefault()?.Name, tenant.TenantId));
                    }
                }
            }
            return tenants;
        }
    }
}
