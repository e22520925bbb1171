/*
 * Names one ledger account through LedgerName and AccountNumber attributes, sent beside the
 * inherited Auth element.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class LedgerAccount_DoGetDetails_Request : RequestBase
    {
        private string ledgerNameField;
        private string accountNumberField;

        /// <summary>
        /// If either value is left null, that attribute is omitted from the XML rather than sent
        /// empty.
        /// </summary>
        [XmlAttributeAttribute()]
        public string LedgerName
        {
            get { return this.ledgerNameField; }
            set { this.ledgerNameField = value; }
        }

        [XmlAttributeAttribute()]
        public string AccountNumber
        {
            get { return this.accountNumberField; }
            set { this.accountNumberField = value; }
        }
    }
}
