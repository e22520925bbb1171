/*
 * Read-only list of Connector items that can also be indexed and checked by string ID.
 */
using PriraTor.Integrations.Models;
using PriraTor.Primitives;
using System.Collections.Generic;

namespace PriraTor.Integrations.Connectors.Service;

public interface IConnectorsManager : IReadOnlyList<Connector>
{
    Connector this[string id] { get; }
    bool ContainsId(string id);
}
