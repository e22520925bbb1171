/*
 * Protobuf message naming the key that ILocalSettingService.Get reads.
 */
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class GetLocalSettingRequest
{
    public string Key { get; set; }
}
