/*
 * Lists the control fields for a manager, whose descriptions read Object Action and Search Fields.
 */
using System.ComponentModel;
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers {
    [Obfuscation(Exclude = true)]
    internal enum ManagerFields {
        [Description("Object Action")]
        Action,
        [Description("Search Fields")]
        SearchFields
    }
}
