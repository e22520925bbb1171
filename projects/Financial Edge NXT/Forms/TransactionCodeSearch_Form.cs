/*
 * Configures a BaseSearch_Form subclass for transaction code results by overriding its display
 * members with three entries.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.FinancialEdgeNxt.Forms
{
    internal class TransactionCodeSearch_Form : BaseSearch_Form
    {
        protected override IList<SearchField> SearchFields { get; }
        /// <summary>
        /// Each read returns a new list, in the order ID, Name, then Description.
        /// </summary>
        protected override IList<DisplayMember> DisplayMembers => new List<DisplayMember>
        {
            new DisplayMember("TransactionCodeId", "ID"),
            new DisplayMember("Name", "Name"),
            new DisplayMember("Description", "Description")
        };
    }
}
