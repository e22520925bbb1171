/*
 * Read-only list of plugins, also indexable and checked by string ID.
 */
using System.Collections.Generic;

namespace PriraTor.Integrations.Plugins;

public interface IPluginsManager : IReadOnlyList<Plugin>
{
    Plugin this[string id] { get; }
    bool ContainsId(string id);
}
