using System;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>Id, name and description of an older client action provider (read by IConnectorActions.RegsiterType).</summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class ActionDescriptorAttribute : Attribute
{
    public ActionDescriptorAttribute(string id, string name)
    {
        Id = id;
        Name = name;
    }

    public string Id { get; }

    public string Name { get; }

    public string Description { get; set; }
}
