/*
 * Carries LedgerAccount_Item records in a LedgerAccounts element, one child per account, beside
 * the inherited Errors element; a null array drops the element, while an empty array keeps it with
 * no children.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class LedgerAccount_DoGetList_Response : ResponseBase
    {
        private LedgerAccount_Item[] ledgerAccountsField;

        [XmlArrayAttribute(Order=0)]
        public LedgerAccount_Item[] LedgerAccounts
        {
            get { return this.ledgerAccountsField; }
            set { this.ledgerAccountsField = value; }
        }
    }
}
