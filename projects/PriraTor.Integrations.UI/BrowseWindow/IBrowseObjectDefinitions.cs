using System.Collections.Generic;

namespace PriraTor.Integrations.UI.BrowseWindow
{
    /// <summary>
    /// A set of browse object kinds: what may be selected, or what a search looks for.
    /// </summary>
    public interface IBrowseObjectDefinitions : IEnumerable<IBrowseObjectDefinition>
    {
    }
}
