/*
 * Response that adds one ChartAccount_Item element beside the inherited Errors element; a null
 * ChartAccountItem is left out of the XML entirely.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class ChartAccount_DoGetDetails_Response : ResponseBase
    {
        private ChartAccount_Item chartAccountItemField;

        [XmlElementAttribute(Order=0)]
        public ChartAccount_Item ChartAccountItem
        {
            get { return this.chartAccountItemField; }
            set { this.chartAccountItemField = value; }
        }
    }
}
