using PriraTor.Connectors.Manifest.Client;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Primitives;
using PriraTor.Integrations.Connectors.Client.Grpc;
using Microsoft.Extensions.DependencyInjection;
using System.Reflection.Metadata;

namespace PriraTor.Integrations.Connectors.Client;

/// <summary>
/// Adapter for one connector that exposes its metadata, the actions it supports, and load and
/// unload control.
/// </summary>
public interface IConnectorAdapter : IConnectorLoggerProvider
{
    // Catalogue of actions supported by this connector.
    IReadOnlyList<IClientActionInfo> ActionsCatalogue { get; }

    // Full path to the connector's assembly DLL.
    string AssemblyPath { get; }

    /// <summary>
    /// Flag exposed as is; its meaning is set by the implementation.
    /// </summary>
    bool CreatedByOI { get; }

    // Human-readable description of the connector.
    string Description { get; }

    // Display name of the connector.
    string DisplayName { get; }

    // Full path to the connector's documentation.
    Uri DocumentationPath { get; }

    // Unique identifier for the connector.
    string Id { get; }

    // Indicates whether the connector has been disposed.
    bool IsDisposed { get; }

    // Indicates whether the connector is loaded.
    bool IsLoaded { get; }

    // Licensing information for the connector.
    ConnectorLicenseInfo LicenseInfo { get; }

    // Dependency injection service provider for the connector.
    ServiceProvider ServiceProvider { get; }

    // True if the connector supports any integration action.
    bool SupportsAny { get; }

    // True if the connector supports browsing for lookups.
    bool SupportsDataSourceLookup { get; }

    // True if the connector supports importing a single document.
    bool SupportsImportDocument { get; }

    // True if the connector supports importing multiple documents at once.
    bool SupportsImportDocuments { get; }

    // True if the connector supports KFI browsing.
    bool SupportsKfiBrowsing { get; }

    // True if the connector supports outputting documents.
    bool SupportsOutputDocument { get; }

    // True if the connector supports importing documents into a routing system.
    bool SupportsRoutingImport { get; }

    // True if the connector supports outputting documents to routing systems.
    bool SupportsRoutingOutput { get; }

    // True if the connector supports querying database tables.
    bool SupportsTableQuery { get; }

    // True if the connector supports uploading documents.
    bool SupportsUploadDocument { get; }

    // True if the connector supports document validation.
    bool SupportsValidation { get; }

    // Full type name of the connector's primary type.
    string TypeName { get; }

    // Version of the connector.
    Version Version { get; }

    // Ensures the connector is loaded if not already loaded.
    bool EnsureLoaded();

    // Returns an operation context for interacting with the connector's actions.
    IOperationContext GetOperationContext();

    // Sends a heartbeat to the connector.
    bool SendHeartbeat();

    // Unloads the connector.
    bool Unload();
}
