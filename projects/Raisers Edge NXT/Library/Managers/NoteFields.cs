/*
 * Names the fields of a note record: Id, Date, Summary, Type and Text.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers {
    [Obfuscation(Exclude = true)]
    internal enum NoteFields
    {
        Id,
        Date,
        Summary,
        Type,
        Text
    }
}
