/*
 * Carries LedgerCode and ProcessingGroupName as string attributes next to the inherited Auth
 * element.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class ProcessingGroup_DoGetLedgerName_Request : RequestBase
    {
        /// <summary>
        /// The LedgerCode attribute shares its name with the one on DocumentLine_Item; a null value
        /// in either field omits that attribute from the XML.
        /// </summary>
        private string ledgerCodeField;
        private string processingGroupNameField;

        [XmlAttributeAttribute()]
        public string LedgerCode
        {
            get { return this.ledgerCodeField; }
            set { this.ledgerCodeField = value; }
        }

        [XmlAttributeAttribute()]
        public string ProcessingGroupName
        {
            get { return this.processingGroupNameField; }
            set { this.processingGroupNameField = value; }
        }
    }
}
