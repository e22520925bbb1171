/*
 * Names the fields of a custom field record: Id, Category, Comments, Date and Value.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers {
    [Obfuscation(Exclude = true)]
    internal enum CustomFieldFields
    {
        Id,
        Category,
        Comments,
        Date,
        Value
    }
}
