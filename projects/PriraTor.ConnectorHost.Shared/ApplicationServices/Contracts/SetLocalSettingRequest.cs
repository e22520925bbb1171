/*
 * Key and value pair that ILocalSettingService.Set stores among the connector's local settings.
 */
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class SetLocalSettingRequest
{
    public string Key { get; set; }

    public string Value { get; set; }
}
