using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service.Actions.Upload;

/// <summary>Items in order, also reachable by name (ignoring case).</summary>
public interface IFieldsView<T> : IReadOnlyList<T>
{
    T this[string name] { get; }

    bool Contains(string name);
}
