/*
 * Chart account record serialized entirely as six string attributes with no child elements, so one
 * item is a single element with no content of its own. It is the payload of the defaults and
 * details responses and the element type of the list response in this folder. No property converts
 * or checks its value, and any null property is left out of the output.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class ChartAccount_Item
    {
        private string chartNameField;
        private string accnbriField;
        private string edAccnbrField;
        private string descrField;
        private string sdescrField;
        private string statusField;

        [XmlAttributeAttribute()]
        public string ChartName
        {
            get { return this.chartNameField; }
            set { this.chartNameField = value; }
        }

        /// <summary>
        /// Accnbri and EdAccnbr are separate attributes, and nothing in this class derives one from
        /// the other.
        /// </summary>
        [XmlAttributeAttribute()]
        public string Accnbri
        {
            get { return this.accnbriField; }
            set { this.accnbriField = value; }
        }

        [XmlAttributeAttribute()]
        public string EdAccnbr
        {
            get { return this.edAccnbrField; }
            set { this.edAccnbrField = value; }
        }

        [XmlAttributeAttribute()]
        public string Descr
        {
            get { return this.descrField; }
            set { this.descrField = value; }
        }

        [XmlAttributeAttribute()]
        public string Sdescr
        {
            get { return this.sdescrField; }
            set { this.sdescrField = value; }
        }

        [XmlAttributeAttribute()]
        public string Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }
    }
}
