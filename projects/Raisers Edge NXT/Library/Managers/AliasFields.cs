/*
 * Names the fields of an alias record: its Id, Name and Type.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers {
    [Obfuscation(Exclude = true)]
    internal enum AliasFields
    {
        Id,
        Name,
        Type
    }
}
