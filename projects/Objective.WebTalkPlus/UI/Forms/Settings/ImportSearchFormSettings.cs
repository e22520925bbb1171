/*
 * Mutable settings class for an import search form, unlike the init-only records beside it.
 */
using System.Collections.Generic;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Import;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings
{
    internal class ImportSearchFormSettings
    {
        public string TextQuery { get; set; }
        /// <summary>
        /// The metadata query and variable list are nullable, while the text query is not.
        /// </summary>
        public string? MetadataQuery { get; set; }
        public List<SearchVariable>? Variables { get; set; }
        public int ImportDocumentLimit { get; set; }
        public int SearchResultLimit { get; set; }
    }
}
