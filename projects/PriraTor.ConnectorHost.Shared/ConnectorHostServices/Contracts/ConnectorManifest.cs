/*
 * Wire form of a connector assembly's manifest. ConnectorManifestMapper.ToGrpc fills it and
 * FromGrpc reads it back, member by member. The two connector lists reuse the manifest library's
 * info types unchanged, and FromGrpc turns absent lists into empty ones.
 */
using System.Collections.Generic;
using PriraTor.Connectors.Manifest.Client;
using PriraTor.Connectors.Manifest.Service;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ConnectorManifest
{
    public string CompanyName { get; set; }

    public string ProductName { get; set; }

    public string LegalCopyright { get; set; }

    public string AssemblyVersion { get; set; }

    public string FileVersion { get; set; }

    public long FileSize { get; set; }

    public string TargetFramework { get; set; }

    public List<ClientConnectorInfo> ClientConnectors { get; set; }

    public List<ServiceConnectorInfo> ServiceConnectors { get; set; }
}
