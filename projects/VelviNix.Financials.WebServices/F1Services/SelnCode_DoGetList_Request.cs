/*
 * Carries SelnType and SearchKey as string attributes beside the inherited Auth element.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class SelnCode_DoGetList_Request : RequestBase
    {
        /// <summary>
        /// Both values are optional on the wire: a null value drops its attribute, while an empty
        /// string still writes it, for example SearchKey="".
        /// </summary>
        private string selnTypeField;
        private string searchKeyField;

        [XmlAttributeAttribute()]
        public string SelnType
        {
            get { return this.selnTypeField; }
            set { this.selnTypeField = value; }
        }

        [XmlAttributeAttribute()]
        public string SearchKey
        {
            get { return this.searchKeyField; }
            set { this.searchKeyField = value; }
        }
    }
}
