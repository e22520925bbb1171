namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    public class Payload {
        
        private ExternalRequest requestField;
        
        private Response responseField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ExternalRequest request {
            get {
                return this.requestField;
            }
            set {
                this.requestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Response response {
            get {
                return this.responseField;
            }
            set {
                this.responseField = value;
            }
        }
    }
}
