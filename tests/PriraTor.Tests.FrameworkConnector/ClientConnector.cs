// A .NET Framework test connector for the host tests: a client connector with an output action and a KFI browse under one id.
using Microsoft.Extensions.DependencyInjection;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;

namespace PriraTor.Tests.FrameworkConnector
{
    /// <summary>
    /// Test connector loaded by the host tests; the host sees only its Id, names, settings and the
    /// two actions registered below.
    /// </summary>
    public class ClientConnector : IConnector
    {
        public string Id => "FrameworkConnector";

        public string DisplayName => "Framework Connector";

        public string Description => "Copies documents to a folder";

        public string DocumentationPath => null;

        /// <summary>
        /// Both actions share the id CopyToFolder but register different interfaces,
        /// IJobOutputDocument and IKfiBrowse, so the id alone does not single out one action.
        /// </summary>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions.RegisterType<IJobOutputDocument, CopyToFolderAction>(() => new CopyToFolderAction(), new ActionDescription("CopyToFolder", "Copy to folder"));
            actions.RegisterType<IKfiBrowse, FolderBrowseAction>(() => new FolderBrowseAction(), new ActionDescription("CopyToFolder", "Folder"));
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            // Folder is the only connection setting; the output action copies into it and the
            // browse action returns its value as the field's display value.
            connection_settings.AddBrowseSetting("Folder", "Folder", buttons: ConnectorBrowseButtons.Folder);
            return true;
        }

        /// <summary>
        /// Load, Unload and Heartbeat have no work to do and always report OK.
        /// </summary>
        public ActionResult Load(IBasicContext context, IServiceCollection service_collection) => ActionResult.OK;

        public ActionResult Unload(IBasicContext context) => ActionResult.OK;

        public ActionResult Heartbeat(IBasicContext context) => ActionResult.OK;
    }
}
