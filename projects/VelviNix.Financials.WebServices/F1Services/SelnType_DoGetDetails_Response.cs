/*
 * XML response that carries one SelnType_Item as a child element. Order=0 places it first among
 * this type's elements, and a null item writes no element.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class SelnType_DoGetDetails_Response : ResponseBase
    {
        private SelnType_Item selnTypeField;

        [XmlElementAttribute(Order=0)]
        public SelnType_Item SelnType
        {
            get { return this.selnTypeField; }
            set { this.selnTypeField = value; }
        }
    }
}
