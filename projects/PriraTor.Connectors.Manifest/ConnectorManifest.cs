using System.Collections.Generic;
using PriraTor.Connectors.Manifest.Client;
using PriraTor.Connectors.Manifest.Service;

namespace PriraTor.Connectors.Manifest;

/// <summary>A connector assembly's file details and the client and service connectors it holds (saved as JSON beside the assembly).</summary>
public class ConnectorManifest
{
    public string CompanyName { get; set; }

    public string ProductName { get; set; }

    public string LegalCopyright { get; set; }

    public string AssemblyVersion { get; set; }

    public string FileVersion { get; set; }

    public long FileSize { get; set; }

    public string TargetFramework { get; set; }

    public List<ClientConnectorInfo> ClientConnectors { get; set; } = new();

    public List<ServiceConnectorInfo> ServiceConnectors { get; set; } = new();
}
