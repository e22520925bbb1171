/*
 * Response that adds one ChartAccount_ValidateItem element beside the inherited Errors element;
 * when ChartAccount is null, that element is not written.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class ChartAccount_DoValidate_Response : ResponseBase
    {
        private ChartAccount_ValidateItem chartAccountField;

        [XmlElementAttribute(Order=0)]
        public ChartAccount_ValidateItem ChartAccount
        {
            get { return this.chartAccountField; }
            set { this.chartAccountField = value; }
        }
    }
}
