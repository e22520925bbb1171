/*
 * Names the fields of a constituent code: its dates and description.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [Obfuscation(Exclude = true)]
    internal enum ConstituentCodeFields
    {
        DateFrom,
        DateTo,
        Description,
    }
}
