/*
 * Four attribute field names: Category, Comments, Date and Description.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library
{
    [Obfuscation(Exclude = true)]
    internal enum AttributeFields
    {
        Category,
        Comments,
        Date,
        Description,
    }
}
