using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Diagnostics;
namespace VelviNix.Financials.WebServices.InServices
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/T1.In.Public/Services")]
    public class Order_DoReadSummaryResponse : ResponseBase {
        
        private Order_Summary_Item orderSummaryField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Order_Summary_Item OrderSummary {
            get {
                return this.orderSummaryField;
            }
            set {
                this.orderSummaryField = value;
            }
        }
    }
}
