/*
 * Offers the server's call types as a browse list, each shown by its type name and kept by its
 * TypeID, built through the base class's Items helper.
 */
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Ecm.Library;

namespace PriraTor.Connectors.VelviNix.Ecm.Client.Actions
{
    /// <summary>
    /// Choose a call type: its name is shown, its number kept.
    /// </summary>
    internal class ChooseCallTypeProvider : ListBrowseProvider
    {
        /// <summary>
        /// Only the connector and the action title go to the base; this class keeps no state of its
        /// own.
        /// </summary>
        public ChooseCallTypeProvider(IClientConnector connector) : base(connector, "Choose Call Type")
        {
        }

        protected override EcmClientResult<IList<(string Name, string Id)>> GetItems(IContext context, ISettings connection_settings, IEcmClient client)
        {
            return Items(client.GetCallTypes(), t => t.TypeName, t => t.TypeID);
        }
    }
}
