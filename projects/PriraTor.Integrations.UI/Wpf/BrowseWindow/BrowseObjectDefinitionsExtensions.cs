/*
 * Joins the descriptions of a set of browse object definitions into one readable phrase, such as
 * "A, B or C". Only the concrete BrowseObjectDefinitions type is handled.
 */
using System.Linq;

using PriraTor.Integrations.UI.BrowseWindow;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow
{
    public static class BrowseObjectDefinitionsExtensions
    {
        public static string GetCollectiveDescription(this IBrowseObjectDefinitions definitions)
        {
            if (definitions is BrowseObjectDefinitions definitions_impl)
            {
                var descriptions = definitions_impl.Select(x => x.Description).ToList();

                // With two or more descriptions, all but the last are joined with commas and the
                // last follows "or", so ["A","B"] gives "A or B". A single description is returned
                // as is, and an empty set gives null.
                if (descriptions.Count >= 2)
                {
                    var text = string.Join(", ", descriptions.Take(descriptions.Count - 1));
                    var last = descriptions.Last();
                    
                    return $"{text} or {last}";
                }
                else
                {
                    return descriptions.FirstOrDefault();
                }
            }

            // Any other IBrowseObjectDefinitions implementation yields null.
            return null;
        }
    }
}
