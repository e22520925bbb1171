using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Diagnostics;
namespace VelviNix.Financials.WebServices.InServices
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/T1.In.Public/Services")]
    public class Requisition_DoReadDetailsResponse : ResponseBase {
        
        private Requisition_Item requisitionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Requisition_Item Requisition {
            get {
                return this.requisitionField;
            }
            set {
                this.requisitionField = value;
            }
        }
    }
}
