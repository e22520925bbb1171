/*
 * Protobuf message writing one ad hoc setting by store and name, with flags for whether the value
 * is encrypted or a path.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.ApplicationServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class SetAdhocSettingRequest
{
    public AdhocSettingStores Store { get; set; }

    public string Name { get; set; }

    public string NewValue { get; set; }

    public bool IsEncrypted { get; set; }

    public bool IsPath { get; set; }
}
