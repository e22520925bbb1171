/*
 * Read-only list of connector adapters, also indexable and checked by string ID.
 */
namespace PriraTor.Integrations.Connectors.Client;

public interface IConnectorsManager : IReadOnlyList<IConnectorAdapter>
{
    IConnectorAdapter this[string id] { get; }
    bool ContainsId(string id);
}
