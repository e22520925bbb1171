namespace VelviNix.Financials.WebServices.CRService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/T1.Cr.Public/Services")]
    public class Crm_Contact_DoLookupReferenceNumbers_Request : Crm_Secure_RequestBase {
        
        private ContactReferenceNumberType[] contactReferenceNumbersField;
        
        private string systemIdField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public ContactReferenceNumberType[] ContactReferenceNumbers {
            get {
                return this.contactReferenceNumbersField;
            }
            set {
                this.contactReferenceNumbersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SystemId {
            get {
                return this.systemIdField;
            }
            set {
                this.systemIdField = value;
            }
        }
    }
}
