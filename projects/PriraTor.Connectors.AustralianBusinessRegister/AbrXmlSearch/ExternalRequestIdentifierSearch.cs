namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    public class ExternalRequestIdentifierSearch : ExternalRequest {
        
        private string authenticationGUIDField;
        
        private string identifierTypeField;
        
        private string identifierValueField;
        
        private string historyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string authenticationGUID {
            get {
                return this.authenticationGUIDField;
            }
            set {
                this.authenticationGUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string identifierType {
            get {
                return this.identifierTypeField;
            }
            set {
                this.identifierTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string identifierValue {
            get {
                return this.identifierValueField;
            }
            set {
                this.identifierValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string history {
            get {
                return this.historyField;
            }
            set {
                this.historyField = value;
            }
        }
    }
}
