/*
 * Holds per-upload repositories over one API client. The catalogue and type definition
 * repositories are built at once; the Ralrotro upload handler, with its cache manager and cached
 * repositories, is built only on first use of RalrotroUploadHandler, so uploads that never need it
 * skip that work.
 */
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Client;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Caching;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Repositories;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Services;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Upload;
using PriraTor.ObjectiveEcmApi;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus
{
    /// <summary>
    /// The repositories and services one upload shares: catalogue and type definition look-ups, and the Ralrotro
    /// handler over its repositories cached per connection (CacheManager).
    /// </summary>
    internal sealed class ServiceCollection : IDisposable
    {
        /// <summary>
        /// Lazy in its default thread-safety mode builds the handler once, even if several threads
        /// ask at the same time.
        /// </summary>
        private readonly Lazy<RalrotroUploadHandler> _ralrotroUploadHandler;

        public ServiceCollection(ILogger logger, EcmHttpClient client, ConnectionInfo connection_info)
        {
            CatalogueRepository = new CatalogueRepository(client);
            TypeDefinitionRepository = new TypeDefinitionRepository(client);
            // The lambda reads TypeDefinitionRepository, which is set above, so the shared
            // repository is always ready when the handler is built.
            _ralrotroUploadHandler = new Lazy<RalrotroUploadHandler>(() =>
            {
                var cache_manager = new CacheManager(logger, connection_info);
                // Each cached repository pairs a named cache from the manager with a repository
                // that queries the server, so the three caches stay separate.
                var document_types = new CachedDocumentTypeRepository(cache_manager.GetOrCreate<DocumentType>("DocumentTypes"),
                    new DocumentTypeRepository(logger, client, TypeDefinitionRepository));
                var scanner_batches = new CachedScannerBatchRepository(cache_manager.GetOrCreate<ScannerBatch>("ScannerBatches"),
                    new ScannerBatchRepository(logger, client, TypeDefinitionRepository));
                var workgroups = new CachedWorkgroupRepository(cache_manager.GetOrCreate<Workgroup>("Workgroups"),
                    new WorkgroupRepository(logger, client, TypeDefinitionRepository));
                return new RalrotroUploadHandler(logger, new DocumentTypeService(logger, document_types), new ScannerBatchService(logger, scanner_batches),
                    new RalrotroFileDistribution(logger, client, TypeDefinitionRepository),
                    new RalrotroWorkgroupDistribution(logger, client, new WorkgroupService(logger, workgroups)),
                    new ElrilioFileSearch(logger, client, TypeDefinitionRepository));
            });
        }

        public CatalogueRepository CatalogueRepository { get; }
        public TypeDefinitionRepository TypeDefinitionRepository { get; }
        /// <summary>
        /// The first read here runs the factory; later reads return the same handler.
        /// </summary>
        public RalrotroUploadHandler RalrotroUploadHandler => _ralrotroUploadHandler.Value;

        public void Dispose()
        {
        }
    }
}
