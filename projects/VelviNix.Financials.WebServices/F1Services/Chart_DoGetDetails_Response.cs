/*
 * Response that adds one Chart_Item element, holding the chart name and description, beside the
 * inherited Errors element.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class Chart_DoGetDetails_Response : ResponseBase
    {
        private Chart_Item chartField;

        [XmlElementAttribute(Order=0)]
        public Chart_Item Chart
        {
            get { return this.chartField; }
            set { this.chartField = value; }
        }
    }
}
