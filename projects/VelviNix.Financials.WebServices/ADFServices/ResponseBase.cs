/*
 * Base class of every response type in this folder, supplying the Errors element, which is the
 * only content the empty response subclasses carry.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.ADFServices
{
    [XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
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
