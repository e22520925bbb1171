/*
 * Builds the Azure AD v2.0 authorise, token and admin-consent URLs on login.microsoftonline.com,
 * each with the tenant given at construction as a path segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Authentication;

internal class AzureAdEndpointBuilder
{
    public string TenantId { get; }

    public AzureAdEndpointBuilder(string tenant_id)
    {
        // A null tenant id falls back to "common", so every URL still gets a tenant path segment.
        TenantId = tenant_id ?? "common";
    }

    public Uri GetAuthorisationEndpoint()
    {
        return new Uri($"https://login.microsoftonline.com/{TenantId}/oauth2/v2.0/authorize");
    }

    public Uri GetTokenEndpoint()
    {
        return new Uri($"https://login.microsoftonline.com/{TenantId}/oauth2/v2.0/token");
    }

    public Uri GetAdminConsentUrl(OAuthClient client)
    {
        Dictionary<string, string> query_params = new()
        {
            ["client_id"] = client.ClientId,
            ["redirect_uri"] = client.DesktopRedirectUri.ToString()
        };

        // A null or empty Scope leaves the scope parameter out. Otherwise the scopes are joined
        // with single spaces, so [a, b] becomes "a b".
        if (client.Scope?.Any() ?? false)
        {
            query_params["scope"] = string.Join(" ", client.Scope);
        }

        // Every key and value is escaped with EscapeDataString, so the space in "a b" is sent as
        // %20.
        IEnumerable<string> uri_params = query_params.Select(kvp => $"{Uri.EscapeDataString(kvp.Key)}={Uri.EscapeDataString(kvp.Value)}");
        UriBuilder builder = new($"https://login.microsoftonline.com/{TenantId}/v2.0/adminconsent")
        {
            Query = string.Join("&", uri_params)
        };
        return builder.Uri;
    }
}
