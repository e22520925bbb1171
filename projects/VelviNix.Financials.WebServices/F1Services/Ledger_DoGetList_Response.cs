/*
 * Carries Ledger_Item records in a Ledgers element beside the inherited Errors element; a null
 * array omits Ledgers, while an empty array writes it with no children.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class Ledger_DoGetList_Response : ResponseBase
    {
        private Ledger_Item[] ledgersField;

        [XmlArrayAttribute(Order=0)]
        public Ledger_Item[] Ledgers
        {
            get { return this.ledgersField; }
            set { this.ledgersField = value; }
        }
    }
}
