using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.Sdk.UI.Shared.Common
{
    /// <summary>
    /// A set of browse object kinds: what a mediator permits to be selected, or what a search looks for.
    /// </summary>
    public class BrowseObjectDefinitions : HashSet<BrowseObjectDefinition>
    {
        public BrowseObjectDefinitions(params BrowseObjectDefinition[] definitions) : base(definitions ?? new BrowseObjectDefinition[0])
        {
        }

        /// <summary>
        /// The descriptions as one phrase: "A, B or C"; one description alone, null for none.
        /// </summary>
        public string GetCollectiveDescription()
        {
            var descriptions = this.Select(x => x.Description).ToList();
            if (descriptions.Count < 2)
                return descriptions.FirstOrDefault();

            return $"{string.Join(", ", descriptions.Take(descriptions.Count - 1))} or {descriptions.Last()}";
        }
    }
}
