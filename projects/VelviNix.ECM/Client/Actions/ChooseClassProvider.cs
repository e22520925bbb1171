using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Ecm.Library;

namespace PriraTor.Connectors.VelviNix.Ecm.Client.Actions
{
    /// <summary>
    /// Choose a document class: its name is shown, its class id kept.
    /// </summary>
    internal class ChooseClassProvider : ListBrowseProvider
    {
        public ChooseClassProvider(IClientConnector connector) : base(connector, "Choose Class")
        {
        }

        protected override EcmClientResult<IList<(string Name, string Id)>> GetItems(IContext context, ISettings connection_settings, IEcmClient client)
        {
            return Items(client.GetClasses(), c => c.Name, c => c.ClassID);
        }
    }
}
