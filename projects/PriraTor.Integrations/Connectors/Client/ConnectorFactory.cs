/*
 * Chooses how each catalogue connector is hosted. It queries the licence for the assembly and
 * connector, then builds an IsolatedConnector for assemblies targeting legacy .NET Framework and
 * an in-process Connector otherwise. ConnectorLicenseInfo carries the licence flags that result.
 */
using PriraTor.Integrations.Connectors.Client.Grpc;
using PriraTor.Integrations.Models;
using PriraTor.Connectors.Manifest.Client;
using Microsoft.Extensions.Logging;

namespace PriraTor.Integrations.Connectors.Client
{
    public sealed class ConnectorFactory
    {
        private readonly IConnectorLicenseQuery _licenseQuery;
        private readonly IConnectorServiceCollectionFactory _serviceCollectionFactory;
        private readonly IDocumentCombinerFactory _documentCombinerFactory;
        private readonly ILocalSettingsStoreFactory _localSettingsStoreFactory;
        private readonly ILogger _logger;

        public ConnectorFactory(IConnectorLicenseQuery license_query,
            IConnectorServiceCollectionFactory service_collection_factory,
            IDocumentCombinerFactory document_combiner_factory,
            ILocalSettingsStoreFactory local_settings_store_factory,
            ILogger logger)
        {
            _licenseQuery = license_query;
            _serviceCollectionFactory = service_collection_factory;
            _documentCombinerFactory = document_combiner_factory;
            _localSettingsStoreFactory = local_settings_store_factory;
            _logger = logger;
        }

        /// <summary>
        /// The licence query runs for every connector before the hosting choice, and its result is
        /// passed unchanged to either adapter; ConnectorsManager later drops adapters whose
        /// IsLicensed is false.
        /// </summary>
        public IConnectorAdapter Create(IntegrationAssemblyInfo assembly_info, ClientConnectorInfo connector_info)
        {
            var licensed = _licenseQuery.Query(assembly_info, connector_info);
            // Only the target framework decides the branch; the isolated adapter also receives the
            // document combiner and local settings store factories.
            if (TargetFrameworks.IsLegacyNetFramework(assembly_info.TargetFramework))
            {
                return new IsolatedConnector(assembly_info,
                    connector_info,
                    licensed,
                    _serviceCollectionFactory,
                    _documentCombinerFactory,
                    _localSettingsStoreFactory,
                    _logger);
            }

            return new Connector(assembly_info, connector_info, licensed, _logger, _serviceCollectionFactory);
        }
    }

    /// <summary>
    /// Every flag is a required init-only member, so each object initializer must set all seven and
    /// the values cannot change afterwards; ConnectorsManager.AddConnector checks IsLicensed.
    /// </summary>
    public sealed class ConnectorLicenseInfo
    {
        public required bool LicensedForBulkImport { get; init; }
        public required bool LicensedForOutput { get; init; }
        public required bool LicensedForKfi { get; init; }
        public required bool LicensedForUpload { get; init; }
        public required bool LicensedForRouting { get; init; }
        public required bool LicensedForDataSourceLookup { get; init; }
        public required bool IsLicensed { get; init; }
    }
}
