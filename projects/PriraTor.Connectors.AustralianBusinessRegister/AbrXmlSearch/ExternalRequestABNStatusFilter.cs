namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    public class ExternalRequestABNStatusFilter : ExternalRequestABNFilter {
        
        private string activeABNsField;
        
        private string currentGSTRegistrationOnlyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string activeABNs {
            get {
                return this.activeABNsField;
            }
            set {
                this.activeABNsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string currentGSTRegistrationOnly {
            get {
                return this.currentGSTRegistrationOnlyField;
            }
            set {
                this.currentGSTRegistrationOnlyField = value;
            }
        }
    }
}
