namespace GalmeVik.StartupAndExit
{
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging;
    using PriraTor.Connectors.Manifest.Client;
    using PriraTor.Integrations.Connectors;
    using PriraTor.Integrations.Connectors.Client;
    using PriraTor.Integrations.Licensing;
    using PriraTor.Integrations.Models;
    using PriraTor.Licensing.Models;

    /// <summary>What the application gives the integration runtime: its licence, each connector's services and licence.</summary>
    internal sealed class IntegrationServices : IApplicationLicenseProvider, IConnectorServiceCollectionFactory, IConnectorLicenseQuery
    {
        /// <summary>The licence the product holds: none is installed.</summary>
        public PriraTorLicense License => null;

        /// <summary>
        /// Every connector gets its own new, empty collection; neither the ID nor the logger shapes
        /// what is returned.
        /// </summary>
        public ServiceCollection Create(string connector_id, ILogger logger) => new();

        /// <summary>The client connector's licence, as the existing checks decide it.</summary>
        public ConnectorLicenseInfo Query(IntegrationAssemblyInfo assembly_info, ClientConnectorInfo connector_info)
        {
            // Output, upload and bulk import are each checked once, because output also sets
            // routing and all three decide IsLicensed.
            var output = IntegrationLicenseUtil.IsLicensedToRunOutput(License, assembly_info.FilePath);
            var upload = IntegrationLicenseUtil.IsLicensedToRunUpload(License, assembly_info.FilePath);
            var bulk_import = IntegrationLicenseUtil.IsLicensedForBulkImport(License, assembly_info.FilePath);
            // IsLicensed is true when output, upload or bulk import is. KFI or data-source lookup
            // alone leaves it false.
            return new ConnectorLicenseInfo
            {
                LicensedForBulkImport = bulk_import,
                LicensedForOutput = output,
                LicensedForKfi = IntegrationLicenseUtil.IsLicensedToRunKfi(License, assembly_info.FilePath),
                LicensedForUpload = upload,
                LicensedForRouting = output,
                LicensedForDataSourceLookup = IntegrationLicenseUtil.IsLicensedForDataSourceLookup(connector_info),
                IsLicensed = output || upload || bulk_import
            };
        }
    }
}
