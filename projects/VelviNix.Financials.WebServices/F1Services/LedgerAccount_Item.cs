/*
 * Describes one ledger account as four string attributes on a single element. It appears on its
 * own in LedgerAccount_DoGetDetails_Response and as array entries in
 * LedgerAccount_DoGetList_Response.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class LedgerAccount_Item
    {
        private string ledgerNameField;
        private string accountNumberField;
        private string descriptionField;
        private string statusField;

        /// <summary>
        /// LedgerName and AccountNumber use the same attribute names as the two values sent in
        /// LedgerAccount_DoGetDetails_Request.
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

        [XmlAttributeAttribute()]
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        /// <summary>
        /// Status is free text with no set of allowed values enforced here, and a null status is
        /// omitted from the XML.
        /// </summary>
        [XmlAttributeAttribute()]
        public string Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }
    }
}
