/*
 * Builds the four typed SKY API clients for the connector: gift, gift batch, fundraising and
 * constituent. The context and settings passed to the constructor are stored and handed,
 * unchanged, to the connector's generic CreateClientApi on every Create call. All clients built by
 * one factory therefore share the same context and settings.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.GiftBatchApi;
using PriraTor.Connectors.Sdk.Client;
using System.Net.Http;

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
        /// Each Create method returns whatever CreateClientApi yields for its type argument, and
        /// nothing here caches that result.
        /// </summary>
        public GiftClient CreateGiftClient()
        {
            return _connector.CreateClientApi<GiftClient>(_context, _settings);
        }

        public GiftBatchClient CreateGiftBatchClient()
        {
            return _connector.CreateClientApi<GiftBatchClient>(_context, _settings);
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
