using PriraTor.Connectors.Manifest.Client;
using PriraTor.Connectors.Manifest.Service;
using PriraTor.Plugins.Manifest;

namespace PriraTor.Integrations.Models
{
    /// <summary>
    /// Represents information about an integration assembly.
    /// </summary>
    /// <remarks>
    /// This class stores metadata about an assembly, such as its file path, company name, product name, version, and target framework.
    /// It also includes information about the integration type and any connectors associated with the assembly.
    /// </remarks>
    [Serializable]
    public record IntegrationAssemblyInfo
    {
        /// <summary>
        /// The path to the assembly file.
        /// </summary>
        public required string FilePath { get; init; }

        /// <summary>
        /// The company name associated with the integration assembly.
        /// </summary>
        public required string CompanyName { get; init; }

        /// <summary>
        /// The name of the product associated with the integration assembly.
        /// </summary>
        public required string ProductName { get; init; }

        /// <summary>
        /// The legal copyright information for the integration assembly.
        /// </summary>
        public required string LegalCopyright { get; init; }

        /// <summary>
        /// The version information of the assembly.
        /// </summary>
        public required string AssemblyVersion { get; init; }

        /// <summary>
        /// Gets the version of the file.
        /// </summary>
        public required string FileVersion { get; init; }

        /// <summary>
        /// Represents the size of a file in bytes.
        /// </summary>
        public required long FileSize { get; init; }

        /// <summary>
        /// Represents the target framework of the integration assembly.
        /// </summary>
        public required string TargetFramework { get; init; }

        /// <summary>
        /// Represents the last modified date of the integration assembly.
        /// </summary>
        public required DateTime LastModifiedDate { get; init; }

        /// <summary>
        /// Represents the type of integration associated with an integration assembly.
        /// </summary>
        /// <remarks>
        /// The <see cref="IntegrationTypes"/> enumeration defines various integration types that can be associated with an integration assembly.
        /// </remarks>
        public required IntegrationTypes IntegrationType { get; init; }

        /// <summary>
        /// Gets or sets the list of client connector information.
        /// </summary>
        public List<ClientConnectorInfo>? ClientConnectors { get; set; }

        /// <summary>
        /// Gets or sets the list of service connectors associated with this integration assembly.
        /// </summary>
        public List<ServiceConnectorInfo>? ServiceConnectors { get; set; }

        public PluginInfo? Plugin { get; init; }

        /// <summary>
        /// Creates a deep clone of the current <see cref="IntegrationAssemblyInfo"/> instance.
        /// </summary>
        /// <returns>A new <see cref="IntegrationAssemblyInfo"/> instance that is a deep clone of the current instance.</returns>
        public IntegrationAssemblyInfo DeepClone()
        {
            return this with
            {
                ClientConnectors = ClientConnectors?.Select(connector => connector.DeepClone()).ToList(),
                ServiceConnectors = ServiceConnectors?.Select(connector => connector.DeepClone()).ToList(),
                Plugin = Plugin?.DeepClone()
            };
        }
    }
}
