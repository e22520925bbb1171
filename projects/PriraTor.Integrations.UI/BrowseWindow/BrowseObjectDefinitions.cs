using System.Collections.Generic;

namespace PriraTor.Integrations.UI.BrowseWindow
{
    /// <summary>
    /// A set of browse object kinds.
    /// </summary>
    public class BrowseObjectDefinitions : HashSet<IBrowseObjectDefinition>, IBrowseObjectDefinitions
    {
        public BrowseObjectDefinitions(params IBrowseObjectDefinition[] definitions) : base(definitions ?? new IBrowseObjectDefinition[0])
        {
        }
    }
}
