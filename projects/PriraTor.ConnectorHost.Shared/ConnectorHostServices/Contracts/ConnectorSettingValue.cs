using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

/// <summary>The state of one setting: its value and whether it is shown and enabled.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ConnectorSettingValue
{
    public string Id { get; set; }

    public string Value { get; set; }

    public bool Visible { get; set; }

    public bool Enabled { get; set; }
}
