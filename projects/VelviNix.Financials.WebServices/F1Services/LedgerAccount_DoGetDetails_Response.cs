/*
 * Carries one LedgerAccount_Item as a LedgerAccount element beside the inherited Errors element; a
 * null item leaves that element out.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class LedgerAccount_DoGetDetails_Response : ResponseBase
    {
        private LedgerAccount_Item ledgerAccountField;

        [XmlElementAttribute(Order=0)]
        public LedgerAccount_Item LedgerAccount
        {
            get { return this.ledgerAccountField; }
            set { this.ledgerAccountField = value; }
        }
    }
}
