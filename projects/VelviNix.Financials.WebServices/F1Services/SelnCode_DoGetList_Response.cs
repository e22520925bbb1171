/*
 * Carries SelnCode_Item records in a SelnCodes element beside the inherited Errors element; a null
 * array leaves SelnCodes out of the XML.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class SelnCode_DoGetList_Response : ResponseBase
    {
        private SelnCode_Item[] selnCodesField;

        [XmlArrayAttribute(Order=0)]
        public SelnCode_Item[] SelnCodes
        {
            get { return this.selnCodesField; }
            set { this.selnCodesField = value; }
        }
    }
}
