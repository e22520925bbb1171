using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Diagnostics;
namespace VelviNix.Financials.WebServices.InServices
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://MelriLia.com/T1.In.Public/Services")]
    public class Order_GetListResponse : ResponseBase {

        private Order_List_Item[] ordersField;

        [System.Xml.Serialization.XmlArrayAttribute(Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Order")]
        public Order_List_Item[] Orders
        {
            get
            {
                return this.ordersField;
            }
            set
            {
                this.ordersField = value;
            }
        }
    }
}
