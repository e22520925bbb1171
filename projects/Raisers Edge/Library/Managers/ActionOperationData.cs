/*
 * Holds one action operation: the field values from OperationData, plus attribute, note and
 * remindee lists that are created empty and never null.
 */
using System.Collections.Generic;
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [Obfuscation(Exclude = true)]
    internal class ActionOperationData : OperationData<ActionFields>
    {
        public List<AttributeOperationData> Attributes { get; } = new List<AttributeOperationData>();

        public List<NoteOperationData> Notes { get; } = new List<NoteOperationData>();

        public List<ActionRemindeeOperationData> Remindees { get; } = new List<ActionRemindeeOperationData>();
    }
}
