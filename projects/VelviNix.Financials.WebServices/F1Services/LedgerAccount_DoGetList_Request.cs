/*
 * Carries a single LedgerName attribute next to the inherited Auth element; a null name is left
 * out of the XML.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class LedgerAccount_DoGetList_Request : RequestBase
    {
        private string ledgerNameField;

        [XmlAttributeAttribute()]
        public string LedgerName
        {
            get { return this.ledgerNameField; }
            set { this.ledgerNameField = value; }
        }
    }
}
