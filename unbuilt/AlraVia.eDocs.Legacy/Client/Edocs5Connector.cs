/*
 * Binds the shared logic in ConnectorBase to the version-5 client classes. CreateDMClient and
 * CreatePCDClient build DMClient5 and PCDClient5. The two type tests let ConnectorBase spot a
 * cached client of the other kind when the run mode changes. Settings, actions and connection
 * handling all come from ConnectorBase; this class adds only fixed identity text.
 */
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client
{
    /// <summary>
    /// Edocs 5 specific connector
    /// </summary>
    public class Edocs5Connector : ConnectorBase, IConnector
    {

        #region IConnector interface members

        public string Id { get { return "AlraVia.eDocs.Legacy.5X"; } }

        public string DisplayName { get { return "AlraVia eDOCS DM 5.X"; } }

        public string Description { get { return "Provides connectivity for AlraVia eDOCS 5.X / 10.X / 16.X using the DM API"; } }

        public string DocumentationPath { get { return @"PriraTor eDOCS User Guide.pdf"; } }

        protected override IEdocsClient CreateDMClient(IContext context)
        {
            return new DMClient5(context);
        }


        protected override IEdocsClient CreatePCDClient(IContext context)
        {
            return new PCDClient5(context);
        }


        protected override bool IsDMClient(IEdocsClient client)
        {
            return client is DMClient5;
        }


        protected override bool IsPCDClient(IEdocsClient client)
        {
            return client is PCDClient5;
        }

        #endregion
    }
}
