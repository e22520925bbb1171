/*
 * Base shared by the request types, giving each one an Auth element of the Authentication type; a
 * null Auth is left out of the XML.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class RequestBase
    {
        private Authentication authField;

        [XmlElementAttribute(Order=0)]
        public Authentication Auth
        {
            get { return this.authField; }
            set { this.authField = value; }
        }
    }
}
