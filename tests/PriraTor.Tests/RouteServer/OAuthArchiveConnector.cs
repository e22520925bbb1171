/*
 * Declares a connector that registers no actions and whose lifecycle calls all return OK. It
 * supplies four connection settings and OAuth 2 options built from their values:
 * authorization-code grant, the client's credentials in the Authorization header, and scope
 * archive.
 */
namespace PriraTor.Tests.RouteServer
{
    using System;
    using Microsoft.Extensions.DependencyInjection;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Integrations.Authentication;
    using PriraTor.Integrations.Authentication.OAuth2;

    /// <summary>
    /// A client connector for the route server's tests whose connections sign in at an OAuth 2 provider (authorization
    /// code grant, client secret in a Basic header): the provider's address, the client's id and secret, and a page size.
    /// </summary>
    public class OAuthArchiveConnector : IConnector, IAuthenticationFeature
    {
        public string Id => "OAuthArchive";

        public string DisplayName => "OAuth Archive";

        public string Description => "Archives documents, signed in with OAuth 2";

        public string DocumentationPath => null;

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            connection_settings.AddTextSetting("Provider", "Provider address");
            connection_settings.AddTextSetting("ClientId", "Client id");
            connection_settings.AddPasswordSetting("ClientSecret", "Client secret");
            // PositiveInteger rejects values such as -3 or many; a value never set defaults to 50.
            connection_settings.AddTextSetting("PageSize", "Page size", validations: ConnectorTextBoxValidations.PositiveInteger, default_value: "50");
            return true;
        }

        public OAuth2AuthenticationOptions GetAuthenticationOptions(IContext context, ISettings connection_settings)
        {
            // Provider must hold an absolute URI, or the Uri constructor throws.
            var provider = new Uri(connection_settings["Provider"].Value);
            return new OAuth2AuthenticationOptions
            {
                GrantType = OAuth2GrantTypes.AuthorizationCode,
                AuthorizationEndpointUri = new Uri(provider, "authorize"),
                TokenEndpointUri = new Uri(provider, "token"),
                ClientAuthenticationMethod = ClientAuthenticationMethods.AuthorizationHeader,
                ClientId = connection_settings["ClientId"].Value,
                ClientSecret = connection_settings["ClientSecret"].Value,
                Scope = "archive"
            };
        }

        public ActionResult Load(IBasicContext context, IServiceCollection service_collection) => ActionResult.OK;

        public ActionResult Unload(IBasicContext context) => ActionResult.OK;

        public ActionResult Heartbeat(IBasicContext context) => ActionResult.OK;
    }
}
