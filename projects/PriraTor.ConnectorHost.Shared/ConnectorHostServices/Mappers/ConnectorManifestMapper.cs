/*
 * Turns a connector manifest into its wire form and back, copying each member unchanged. Only the
 * receiving direction does extra work: it guarantees non-null connector lists and non-null Actions
 * on every connector, so code reading a received manifest can enumerate them without null checks.
 */
using System.Collections.Generic;
using PriraTor.Connectors.Manifest.Client;
using PriraTor.Connectors.Manifest.Service;
using GrpcConnectorManifest = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.ConnectorManifest;
using ConnectorManifest = PriraTor.Connectors.Manifest.ConnectorManifest;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;

public sealed class ConnectorManifestMapper
{
    /// <summary>The manifest a host sent; empty lists (which the wire leaves out) come back as empty lists.</summary>
    public ConnectorManifest FromGrpc(GrpcConnectorManifest manifest)
    {
        // Each null list is replaced before the ForEach calls below, which would otherwise throw
        // on it.
        var client_connectors = manifest.ClientConnectors ?? new List<ClientConnectorInfo>();
        var service_connectors = manifest.ServiceConnectors ?? new List<ServiceConnectorInfo>();
        // This step edits the received connector objects in place, so each connector's Actions is
        // non-null afterwards; for example, a client connector sent with no actions gets a new
        // empty list.
        client_connectors.ForEach(connector => connector.Actions ??= new List<ClientActionInfo>());
        service_connectors.ForEach(connector => connector.Actions ??= new List<ServiceActionInfo>());
        return new ConnectorManifest
        {
            CompanyName = manifest.CompanyName,
            ProductName = manifest.ProductName,
            LegalCopyright = manifest.LegalCopyright,
            AssemblyVersion = manifest.AssemblyVersion,
            FileVersion = manifest.FileVersion,
            FileSize = manifest.FileSize,
            TargetFramework = manifest.TargetFramework,
            ClientConnectors = client_connectors,
            ServiceConnectors = service_connectors
        };
    }

    /// <summary>The manifest a host sends.</summary>
    public GrpcConnectorManifest ToGrpc(ConnectorManifest manifest)
    {
        // No null replacement happens here, and the lists are assigned by reference, so the wire
        // object shares them with the manifest it was given.
        return new GrpcConnectorManifest
        {
            CompanyName = manifest.CompanyName,
            ProductName = manifest.ProductName,
            LegalCopyright = manifest.LegalCopyright,
            AssemblyVersion = manifest.AssemblyVersion,
            FileVersion = manifest.FileVersion,
            FileSize = manifest.FileSize,
            TargetFramework = manifest.TargetFramework,
            ClientConnectors = manifest.ClientConnectors,
            ServiceConnectors = manifest.ServiceConnectors
        };
    }
}
