/*
 * Creates the SkyApi gift, fundraising and constituent clients by passing one stored context and
 * settings pair to the connector's generic CreateClientApi. Callers hold only this factory instead
 * of all three values.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client
{
    internal class ApiClientFactory
    {
        private readonly IContext _context;
        private readonly Connector _connector;
        private readonly ISettings _settings;

        public ApiClientFactory(IContext context, Connector connector, ISettings settings)
        {
            _context = context;
            _connector = connector;
            _settings = settings;
        }

        /// <summary>
        /// Each call asks the connector for a client; the factory itself keeps no client instance.
        /// </summary>
        public GiftClient CreateGiftClient()
        {
            return _connector.CreateClientApi<GiftClient>(_context, _settings);
        }

        public FundraisingClient CreateFundraisingClient()
        {
            return _connector.CreateClientApi<FundraisingClient>(_context, _settings);
        }

        public ConstituentClient CreateConstituentClient()
        {
            return _connector.CreateClientApi<ConstituentClient>(_context, _settings);
        }
    }
}
