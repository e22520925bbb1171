using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace PriraTor.Connectors.Manifest.Client;

/// <summary>A client connector in a connector assembly: how it is named and created, and the actions it registers.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic, SkipConstructor = true)]
public class ClientConnectorInfo
{
    public string Id { get; set; }

    public string DisplayName { get; set; }

    public string Description { get; set; }

    /// <summary>A URL, or a path relative to the assembly's folder.</summary>
    public string DocumentationPath { get; set; }

    /// <summary>The connector class's full name in its assembly.</summary>
    public string TypeName { get; set; }

    public bool Enabled { get; set; } = true;

    public List<ClientActionInfo> Actions { get; set; } = new();

    /// <summary>A copy with its own action list (the actions are not changed once read).</summary>
    public ClientConnectorInfo DeepClone()
    {
        var clone = (ClientConnectorInfo)MemberwiseClone();
        clone.Actions = Actions?.ToList();
        return clone;
    }
}
