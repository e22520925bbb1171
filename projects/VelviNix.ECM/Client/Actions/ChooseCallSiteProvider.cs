/*
 * Offers the server's call sites as a browse list, each shown by its site name and kept by its
 * SiteID, built through the base class's Items helper.
 */
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Ecm.Library;

namespace PriraTor.Connectors.VelviNix.Ecm.Client.Actions
{
    /// <summary>
    /// Choose a call site: its name is shown, its number kept.
    /// </summary>
    internal class ChooseCallSiteProvider : ListBrowseProvider
    {
        /// <summary>
        /// Only the connector and the action title go to the base; this class keeps no state of its
        /// own.
        /// </summary>
        public ChooseCallSiteProvider(IClientConnector connector) : base(connector, "Choose Call Site")
        {
        }

        protected override EcmClientResult<IList<(string Name, string Id)>> GetItems(IContext context, ISettings connection_settings, IEcmClient client)
        {
            return Items(client.GetCallSites(), s => s.SiteName, s => s.SiteID);
        }
    }
}
