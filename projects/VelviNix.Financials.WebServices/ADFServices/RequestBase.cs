/*
 * Base class of every request type in this folder, supplying the Auth credential element that all
 * the otherwise empty request subclasses serialize.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.ADFServices
{
    [XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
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
