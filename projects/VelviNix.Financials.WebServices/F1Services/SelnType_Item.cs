/*
 * One SelnType entry as carried by the list and details responses: a code and its description.
 * Both are strings written as XML attributes of the item element, and XmlSerializer omits either
 * one when it is null.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class SelnType_Item
    {
        private string selnTypeField;
        private string descriptionField;

        [XmlAttributeAttribute()]
        public string SelnType
        {
            get { return this.selnTypeField; }
            set { this.selnTypeField = value; }
        }

        [XmlAttributeAttribute()]
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }
    }
}
