/*
 * One client action in a manifest, serialized by protobuf-net with every public property as an
 * implicit field.
 */
using ProtoBuf;

namespace PriraTor.Connectors.Manifest.Client;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ClientActionInfo : IClientActionInfo
{
    public string Id { get; set; }

    public string DisplayName { get; set; }

    public string Description { get; set; }

    public ClientActionTypes ActionType { get; set; }
}
