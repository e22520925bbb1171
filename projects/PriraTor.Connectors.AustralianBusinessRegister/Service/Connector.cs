/*
 * Defines the Australian Business Register connector: its identity, four registered actions, and
 * one password setting that holds the authentication GUID. Every action factory passes this
 * connector instance to its provider, so all providers share the two internal helpers,
 * GetAuthenticationGuid and CreateServiceClient. CheckUserAuth confirms a GUID by running a real
 * search for a fixed ABN and judging only the payload type that comes back. Load, Unload and
 * Heartbeat do no work and return true. Interactive authorisation is switched off because the
 * credential is a stored setting.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xaml;
using PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch;
using PriraTor.Connectors.AustralianBusinessRegister.Service.Actions;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.AustralianBusinessRegister.Service
{
    public class Connector : IConnector
    {
        public string Id => "AustralianBusinessRegister";

        public string DisplayName => "Australian Business Register";

        public string Description => "Australian Business Register";

        /// <summary>
        /// SettingDefinitions and GetAuthenticationGuid both use this constant, so the declared
        /// setting and the value read back always share one key.
        /// </summary>
        private const string AUTHENTICATION_GUID = "AuthenticationGuid";

        /// <summary>
        /// Each factory lambda captures this instance, so every provider created later reaches the
        /// same connector's helpers.
        /// </summary>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions.RegisterType<Sdk.Service.Actions.ILookup, AbnDetailsLookupProvider>(
                () => new AbnDetailsLookupProvider(this),
                new ActionDescription(
                    "AbnDetailsLookup",
                    "ABN Details Lookup",
                    "Lookup details of a business entity using ABN."));

            actions.RegisterType<Sdk.Service.Actions.ISearch, AbnDetailsSearchProvider>(
                () => new AbnDetailsSearchProvider(this),
                new ActionDescription(
                    "AbnDetailsSearch",
                    "ABN Details Search",
                    "Search details of a business entity using ABN."));

            actions.RegisterType<Sdk.Service.Actions.ILookup, AbnNamesLookupProvider>(
                () => new AbnNamesLookupProvider(this),
                new ActionDescription(
                    "AbnNamesLookup",
                    "ABN Names Lookup",
                    "Lookup names for a given ABN."));

            actions.RegisterType<Sdk.Service.Actions.ISearch, AbnNamesSearchProvider>(
                () => new AbnNamesSearchProvider(this),
                new ActionDescription(
                    "AbnNamesSearch",
                    "ABN Names Search",
                    "Search names for a given ABN."));
        }

        public bool Load(IBasicContext context, IServiceCollection service_collection)
        {
            return true;
        }

        public bool Unload(IBasicContext context)
        {
            return true;
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // The default is an empty string, so GetAuthenticationGuid fails until a GUID is
            // entered.
            setting_definitions.AddPasswordSetting(AUTHENTICATION_GUID, "Authentication GUID", "Enter your authentication GUID (requires registration at https://abr.business.gov.au/Tools/WebServices)", string.Empty);

            return true;
        }

        public bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters)
        {
            // None tells the host that no interactive sign-in is needed; the GUID from settings is
            // the only credential.
            authorisation_parameters.Type = Sdk.Service.Authorisation.InteractiveAuthorisationTypes.None;
            return true;
        }

        /// <summary>
        /// The GUID is first checked for presence without a network call. Only a non-empty GUID
        /// leads to a test search against the service.
        /// </summary>
        public ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation)
        {
            if (!GetAuthenticationGuid(context, connection_settings, out string authentication_guid))
            {
                return new ActionResult(StatusCodes.Failed_Item, "A valid Authentication GUID is required");
            }

            try
            {
            // CheckUserAuth returns synchronously, so the async search below runs on a thread-pool
            // task that is waited on with Result.
            using (var client = CreateServiceClient(context))
            {
                // Search by a known ABN. If we get an exception response, its probably an authentication error.
                var response = Task.Run(() => client.SearchByABNv201408Async("60 120 605 389", "N", authentication_guid).GetAwaiter().GetResult()).Result;
                // Only the type of the payload is inspected; the fields of the returned entity are
                // ignored.
                var payload_item = response.ABRPayloadSearchResults.response.Item;

                if (payload_item is ResponseException exception)
                {
                    // Return error message...
                    return new ActionResult(StatusCodes.Failed_Item, exception.exceptionDescription);
                }

                // Any business entity payload is treated as proof that the GUID was accepted.
                if (payload_item is ResponseBusinessEntity201408)
                {
                    // We got a valid response, so we have correct authentication...
                    return new ActionResult(StatusCodes.Success, (string)null);
                }

                // Reached when the payload is neither an error nor a business entity.
                return new ActionResult(StatusCodes.Failed_Item, $"Unexpected response type");
            }
            }
            catch (Exception ex)
            {
                // GetBaseException returns the innermost exception, so a failure wrapped by the
                // blocking Result call still reports the underlying message.
                return new ActionResult(StatusCodes.Failed_Item, ex.GetBaseException().Message);
            }



        }

        public bool Heartbeat(IBasicContext context)
        {
            return true;
        }

        /// <summary>
        /// The out value is always assigned, even when the method returns false. The check is only
        /// for null or empty, so a GUID of spaces such as "  " returns true and is sent on to the
        /// service.
        /// </summary>
        internal bool GetAuthenticationGuid(IContext context, ISettings connection_settings, out string authentication_guid)
        {
            authentication_guid = connection_settings[AUTHENTICATION_GUID].Value;

            if (!string.IsNullOrEmpty(connection_settings[AUTHENTICATION_GUID].Value))
                return true;

            context.Logger.LogWarning($"A valid Authentication GUID is required");

            return false;
        }

        /// <summary>
        /// Each call builds a new binding, endpoint and SOAP client. Transport mode requires HTTPS.
        /// The client is wrapped in AbrXmlClientWithRetry with the context logger, and callers
        /// dispose the wrapper through using blocks.
        /// </summary>
        internal AbrXmlClientWithRetry CreateServiceClient(IContext context)
        {
            var binding = new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.Transport);
            var endpointAddress = new System.ServiceModel.EndpointAddress("https://abr.business.gov.au/abrxmlsearch/abrxmlsearch.asmx");
            var soapClient = new ABRXMLSearchSoapClient(binding, endpointAddress);
            return new AbrXmlClientWithRetry(soapClient, context.Logger);
        }

    }
}
