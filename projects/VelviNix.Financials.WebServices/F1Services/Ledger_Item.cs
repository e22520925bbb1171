/*
 * Describes one ledger, with LedgerName, ChartName and Description as string attributes;
 * Ledger_DoGetList_Response holds an array of these, and any null value is left out.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class Ledger_Item
    {
        private string ledgerNameField;
        /// <summary>
        /// The same LedgerName and ChartName attribute pair also appears on
        /// ProcessingGroup_DoGetLedgerName_Response.
        /// </summary>
        private string chartNameField;
        private string descriptionField;

        [XmlAttributeAttribute()]
        public string LedgerName
        {
            get { return this.ledgerNameField; }
            set { this.ledgerNameField = value; }
        }

        [XmlAttributeAttribute()]
        public string ChartName
        {
            get { return this.chartNameField; }
            set { this.chartNameField = value; }
        }

        [XmlAttributeAttribute()]
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }
    }
}
