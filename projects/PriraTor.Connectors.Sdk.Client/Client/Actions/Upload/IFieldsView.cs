using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Client.Actions.Upload;

/// <summary>Fields by name, in order.</summary>
public interface IFieldsView<out T> : IEnumerable<T>
{
    bool Contains(string name);

    T this[string name] { get; }
}
