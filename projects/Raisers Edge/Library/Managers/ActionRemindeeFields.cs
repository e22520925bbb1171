/*
 * Names the fields of an action's remindee.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [Obfuscation(Exclude = true)]
    internal enum ActionRemindeeFields
    {
        Name,
        OutlookName,
        UserId,
    }
}
