/*
 * Configures a BaseSearch_Form subclass for custom field results by overriding its list of display
 * members.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.FinancialEdgeNxt.Forms
{
    internal class CustomFieldSearch_Form : BaseSearch_Form
    {
        protected override IList<SearchField> SearchFields { get; }
        /// <summary>
        /// Builds a fresh list on every read, so edits to one returned list never reach the next.
        /// </summary>
        protected override IList<DisplayMember> DisplayMembers => new List<DisplayMember>
        {
            new DisplayMember("CustomFieldId", "ID"),
            new DisplayMember("Name", "Name"),
            new DisplayMember("Type", "Type"),
            new DisplayMember("IsRequired", "Is Required")
        };
    }
}
