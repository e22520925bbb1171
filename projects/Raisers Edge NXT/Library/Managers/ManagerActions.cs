/*
 * Lists the actions a manager can take on a record. The values are bit flags, so CreateOrUpdate is
 * Create plus Update (1 | 2 = 3), which matches its comma-joined description.
 */
using System.ComponentModel;
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers {
    [Obfuscation(Exclude = true)]
    internal enum ManagerActions
    {
        None = 0,
        [Description("Create")]
        Create = 1,
        [Description("Update")]
        Update = 2,
        [Description("Create,Update")]
        CreateOrUpdate = 3,
        [Description("Delete")]
        Delete = 4,
        [Description("CreateIfNotExists")]
        CreateIfNotExists = 8
    }
}
