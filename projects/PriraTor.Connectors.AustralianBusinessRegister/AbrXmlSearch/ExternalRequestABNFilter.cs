namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalRequestABNEventFilter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalRequestABNStatusFilter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalRequestABNUpdateEventFilter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalRequestABNCharityFilter))]
    [System.Xml.Serialization.XmlType(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    public abstract class ExternalRequestABNFilter : ExternalRequest {
        
        private string authenticationGUIDField;
        
        private string postcodeField;
        
        private string entityTypeCodeField;
        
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
        public string postcode {
            get {
                return this.postcodeField;
            }
            set {
                this.postcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string entityTypeCode {
            get {
                return this.entityTypeCodeField;
            }
            set {
                this.entityTypeCodeField = value;
            }
        }
    }
}
