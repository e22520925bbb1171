/*
 * Serializable form of a service action; protobuf-net numbers each public property implicitly, so
 * renaming one can shift numbers.
 */
using ProtoBuf;

namespace PriraTor.Connectors.Manifest.Service;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ServiceActionInfo : IServiceActionInfo
{
    public string Id { get; set; }

    public string DisplayName { get; set; }

    public string Description { get; set; }

    public ServiceActionTypes ActionType { get; set; }
}
