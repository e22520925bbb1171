namespace VelviNix.Financials.WebServices.InServices {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.In.Public/Services")]
    public partial class SupplierProductUserField {
        
        private int userFieldNumberField;
        
        private string userFieldValueField;
        
        [XmlAttributeAttribute()]
        public int UserFieldNumber {
            get {
                return this.userFieldNumberField;
            }
            set {
                this.userFieldNumberField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string UserFieldValue {
            get {
                return this.userFieldValueField;
            }
            set {
                this.userFieldValueField = value;
            }
        }
    }
}
