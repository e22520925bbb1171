using PriraTor.Integrations;

namespace PriraTor.IntegrationServices;

/// <summary>
/// The catalogue (Integrations.json) of the integrations folder, brought up to date with its
/// Connectors, Core and Plugins folders and saved.
/// </summary>
internal sealed class CatalogueFileFactory : ICatalogueFileFactory
{
    private readonly string _folder;
    private readonly ILogger _logger;

    public CatalogueFileFactory(string folder, ILogger logger)
    {
        _folder = folder;
        _logger = logger;
    }

    public CatalogueFile Create()
    {
        var catalogue = new CatalogueFile(Path.Combine(_folder, "Integrations.json"), false, _logger);
        catalogue.Load();
        catalogue.RefreshConnectorAssemblies(Path.Combine(_folder, "Connectors"));
        catalogue.RefreshPluginAssemblies(Path.Combine(_folder, "Core"), Path.Combine(_folder, "Plugins"));
        catalogue.Save();
        return catalogue;
    }
}
