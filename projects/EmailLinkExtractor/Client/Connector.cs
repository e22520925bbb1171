/*
 * Exposes an email link extraction connector to the connector SDK. It holds fixed identity
 * strings, registers one provider class as an action for both job and routing output documents,
 * and has lifecycle hooks that all report success without doing any work.
 */
using PriraTor.Connectors.EmailLinkExtractor.Client.Actions;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using Microsoft.Extensions.DependencyInjection;

namespace PriraTor.Connectors.EmailLinkExtractor.Client
{
    public class Connector : IConnector
    {
        public string Id => "EmailLinkExtractor";

        public string DisplayName => "Email Link Extractor";

        public string Description => "Retreives a PDF from the link in an email";

        public string DocumentationPath => null;

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            // Each registration supplies a factory lambda that builds a new
            // DownloadExternalPdfOutputProvider when invoked. The same class and the same action
            // id, ExtractPDF, are registered for both IJobOutputDocument and
            // IRoutingOutputDocument.
            actions.RegisterType<IJobOutputDocument, DownloadExternalPdfOutputProvider>(() => new DownloadExternalPdfOutputProvider(),
                    new ActionDescription(id: "ExtractPDF",
                                          displayName: "Download linked PDF from an email",
                                          description: "Downloads a PDF from an email and places into FOLDERPATH."));
			actions.RegisterType<IRoutingOutputDocument, DownloadExternalPdfOutputProvider>(() => new DownloadExternalPdfOutputProvider(),
					new ActionDescription(id: "ExtractPDF",
											displayName: "Downloads a PDF from an email",
											description: "Downloads a PDF from an email and places into FOLDERPATH."));
        }

        /// <summary>
        /// Returns true without reading connection_settings.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            return true;
        }

        /// <summary>
        /// Adds nothing to service_collection.
        /// </summary>
        public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
        {
            return ActionResult.Success;
        }

        /// <summary>
        /// Reports success unconditionally and checks no connection or state.
        /// </summary>
        public ActionResult Heartbeat(IBasicContext context)
        {
            return ActionResult.Success;
        }

        public ActionResult Unload(IBasicContext context)
        {
            return ActionResult.Success;
        }
    }
}
