using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Ecm.Library;

namespace PriraTor.Connectors.VelviNix.Ecm.Client.Actions
{
    /// <summary>
    /// Choose an active user or group: its name is shown, its member id kept.
    /// </summary>
    internal class ChooseGroupProvider : ListBrowseProvider
    {
        public ChooseGroupProvider(IClientConnector connector) : base(connector, "Choose Group")
        {
        }

        protected override EcmClientResult<IList<(string Name, string Id)>> GetItems(IContext context, ISettings connection_settings, IEcmClient client)
        {
            return Items(client.GetMembers(true), m => m.MemberName, m => m.MemberID);
        }
    }
}
