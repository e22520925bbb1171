/*
 * Immutable settings for opening a search window: its title, the columns to show, and the
 * identifiers of the default search field and operator.
 */
using System.Collections.Generic;

namespace PriraTor.Integrations.UI.Wpf.SearchWindow
{
    public record SearchWindowOptions
    {        
        public string WindowTitle { get; init; }

        public IReadOnlyList<ColumnName> DisplayColumns { get; init; }

        public string DefaultSearchFieldId { get; init; }

        public string DefaultSearchOperatorId { get; init; }
    }    
}
