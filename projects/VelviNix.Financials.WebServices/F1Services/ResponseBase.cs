/*
 * Base shared by the response types, giving each one an Errors element of the WebErrors type; a
 * null value omits Errors from the XML.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class ResponseBase
    {
        private WebErrors errorsField;

        [XmlElementAttribute(Order=0)]
        public WebErrors Errors
        {
            get { return this.errorsField; }
            set { this.errorsField = value; }
        }
    }
}
