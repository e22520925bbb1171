/*
 * XML request that adds one SelnType code to RequestBase. The code is written as an attribute of
 * the request element, and XmlSerializer leaves it out when it is null.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class SelnType_DoGetDetails_Request : RequestBase
    {
        private string selnTypeField;

        [XmlAttributeAttribute()]
        public string SelnType
        {
            get { return this.selnTypeField; }
            set { this.selnTypeField = value; }
        }
    }
}
