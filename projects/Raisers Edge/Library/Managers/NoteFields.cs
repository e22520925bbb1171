/*
 * Names the fields of a note: author, date, description, text, title and type.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [Obfuscation(Exclude = true)]
    internal enum NoteFields
    {
        Author,
        Date,
        Description,
        Notes,
        Title,
        Type,
    }
}
