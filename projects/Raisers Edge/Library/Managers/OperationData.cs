/*
 * Base payload for a manager operation: the action to perform, fields to locate an existing
 * record, and values to write, both starting empty.
 */
using System.Collections.Generic;
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [Obfuscation(Exclude = true)]
    internal abstract class OperationData<TField>
    {
        public ManagerActions Action { get; set; }

        public Dictionary<TField, object> SearchFields { get; } = new Dictionary<TField, object>();

        public Dictionary<TField, object> FieldValues { get; } = new Dictionary<TField, object>();
    }
}
