// A test connector for the integration runtime's tests: a service connector whose heartbeat logs.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Tests.TestConnector
{
    public class ServiceConnector : IConnector
    {
        public string Id => "TestServiceConnector";

        public string DisplayName => "Test Service Connector";

        public string Description => "Answers heartbeats";

        /// <summary>
        /// Registers no actions, so the connector offers only its heartbeat and lifecycle calls.
        /// </summary>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
        }

        public bool Load(IBasicContext context, IServiceCollection service_collection) => true;

        public bool Unload(IBasicContext context) => true;

        /// <summary>
        /// Logs one information line for each heartbeat and always reports success.
        /// </summary>
        public bool Heartbeat(IBasicContext context)
        {
            context.Logger.LogInformation("Heartbeat received");
            return true;
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings) => true;

        /// <summary>
        /// Returns false, so no interactive authorisation is offered, while CheckUserAuth below
        /// accepts every caller with StatusCodes.OK.
        /// </summary>
        public bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters) => false;

        public ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation) => new ActionResult(StatusCodes.OK);
    }
}
