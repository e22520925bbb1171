/*
 * XML response that lists SelnType_Item entries as one wrapper element with a child element per
 * item. A null array writes no wrapper, so readers must allow SelnTypes to be null.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class SelnType_DoGetList_Response : ResponseBase
    {
        private SelnType_Item[] selnTypesField;

        [XmlArrayAttribute(Order=0)]
        public SelnType_Item[] SelnTypes
        {
            get { return this.selnTypesField; }
            set { this.selnTypesField = value; }
        }
    }
}
