/*
 * Binds the shared logic in ConnectorBase to the version-6 client classes. CreateDMClient and
 * CreatePCDClient build DMClient6 and PCDClient6. The two type tests let ConnectorBase detect a
 * cached client of the other kind when the run mode changes. Settings, actions and connection
 * handling all come from ConnectorBase; this class adds only fixed identity text.
 */
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client
{

    /// <summary>
    /// Edocs 6 specific connector
    /// </summary>
    public class Edocs6Connector : ConnectorBase, IConnector
    {

        #region IConnector interface members

        public string Id { get { return "AlraVia.eDocs.Legacy.6X"; } }

        public string DisplayName { get { return "AlraVia eDOCS DM 6.X"; } }

        public string Description { get { return "Provides connectivity for AlraVia eDOCS 6.X using the DM API"; } }

        public string DocumentationPath { get { return @"PriraTor eDOCS User Guide.pdf"; } }

        protected override IEdocsClient CreateDMClient(IContext context)
        {
            return new DMClient6(context);
        }


        protected override IEdocsClient CreatePCDClient(IContext context)
        {
            return new PCDClient6(context);
        }


        protected override bool IsDMClient(IEdocsClient client)
        {
            return client is DMClient6;
        }


        protected override bool IsPCDClient(IEdocsClient client)
        {
            return client is PCDClient6;
        }

        #endregion
    }
}
