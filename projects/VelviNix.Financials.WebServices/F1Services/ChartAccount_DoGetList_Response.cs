/*
 * Response carrying ChartAccount_Item entries inside a ChartAccounts wrapper element; a null array
 * omits the wrapper, while an empty array writes it with no children.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class ChartAccount_DoGetList_Response : ResponseBase
    {
        private ChartAccount_Item[] chartAccountsField;

        [XmlArrayAttribute(Order=0)]
        public ChartAccount_Item[] ChartAccounts
        {
            get { return this.chartAccountsField; }
            set { this.chartAccountsField = value; }
        }
    }
}
