using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service.Actions.Download;

/// <summary>Older description of a downloaded document: its node, name, file path and other properties ("FileName"...).</summary>
public class DocumentProperties
{
    public DocumentProperties(string node_id, string name, string path)
    {
        NodeId = node_id;
        Name = name;
        Path = path;
    }

    public string NodeId { get; }

    public string Name { get; }

    public string Path { get; }

    public IDictionary<string, string> Properties { get; } = new Dictionary<string, string>();
}
