namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    public class ExternalRequestABNCharityFilter : ExternalRequestABNFilter {
        
        private string stateField;
        
        private string charityTypeCodeField;
        
        private string concessionTypeCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string charityTypeCode {
            get {
                return this.charityTypeCodeField;
            }
            set {
                this.charityTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string concessionTypeCode {
            get {
                return this.concessionTypeCodeField;
            }
            set {
                this.concessionTypeCodeField = value;
            }
        }
    }
}
