/*
 * A read-only list of upload plugins, also searchable by id.
 */
using System.Collections.Generic;

namespace PriraTor.IntegrationServices.Plugins;

internal interface IUploadPluginsManager : IReadOnlyList<UploadPlugin>
{
    UploadPlugin this[string id] { get; }

    bool ContainsId(string id);
}
