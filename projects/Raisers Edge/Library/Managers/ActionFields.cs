/*
 * Names the fields of an action: reminder settings, category, completion, date, status and type.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [Obfuscation(Exclude = true)]
    internal enum ActionFields
    {
        AutoRemind,
        Category,
        Completed,
        CompletedDate,
        Date,
        RemindFrequency,
        RemindValue,
        Status,
        Type,
    }
}
