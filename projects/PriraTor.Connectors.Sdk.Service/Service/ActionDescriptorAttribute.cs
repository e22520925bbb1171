using System;

namespace PriraTor.Connectors.Sdk.Service;

/// <summary>Id, name and description of an older-generation action provider (see IConnectorActions.RegsiterType).</summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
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
