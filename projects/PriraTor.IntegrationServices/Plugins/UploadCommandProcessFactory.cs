/*
 * Is given the catalogue path, licence provider, document combiner factory and logger once at
 * startup. It hands the same four to each new UploadCommandProcess, so every command gets its own
 * process object over shared dependencies.
 */
using PriraTor.Integrations;
using PriraTor.Integrations.Licensing;

namespace PriraTor.IntegrationServices.Plugins;

/// <summary>
/// Makes the process that runs one upload plugin command, on the plugins the catalogue file records.
/// </summary>
internal sealed class UploadCommandProcessFactory : IUploadCommandProcessFactory
{
    private readonly string _cataloguePath;
    private readonly IApplicationLicenseProvider _licenseProvider;
    private readonly IDocumentCombinerFactory _documentCombinerFactory;
    private readonly ILogger _logger;

    public UploadCommandProcessFactory(string catalogue_path, IApplicationLicenseProvider license_provider, IDocumentCombinerFactory document_combiner_factory, ILogger logger)
    {
        _cataloguePath = catalogue_path;
        _licenseProvider = license_provider;
        _documentCombinerFactory = document_combiner_factory;
        _logger = logger;
    }

    /// <summary>
    /// Builds a new process on every call; nothing is cached or reused here.
    /// </summary>
    public IUploadCommandProcess Create() => new UploadCommandProcess(_cataloguePath, _licenseProvider, _documentCombinerFactory, _logger);
}
