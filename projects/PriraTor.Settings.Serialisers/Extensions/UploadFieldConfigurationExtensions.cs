/*
 * Lazily flattens a tree of upload field configurations in depth-first order, yielding each field
 * before the fields nested under it, through every level.
 */
using PriraTor.Configuration.Models;

namespace PriraTor.Settings.Serialisers.Extensions;
internal static class UploadFieldConfigurationExtensions
{
    public static IEnumerable<UploadFieldConfiguration> WithDescendants(this IEnumerable<UploadFieldConfiguration> fields)
    {
        foreach (var i in fields)
        {
            yield return i;
            foreach (var j in i.Fields.WithDescendants())
            {
                yield return j;
            }
        }
    }
}
