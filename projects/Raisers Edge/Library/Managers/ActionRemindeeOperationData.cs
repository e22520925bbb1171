/*
 * A remindee operation that adds no members to the field values inherited from OperationData.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [Obfuscation(Exclude = true)]
    internal class ActionRemindeeOperationData : OperationData<ActionRemindeeFields>
    {
    }
}
