namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalRequestIdentifierSearch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalRequestABNFilter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalRequestABNEventFilter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalRequestABNStatusFilter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalRequestABNUpdateEventFilter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalRequestABNCharityFilter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalRequestNameSearchAdvanced2023))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalRequestNameSearchAdvanced2017))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalRequestNameSearchAdvanced2012))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalRequestNameSearch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalRequestNameSearchAdvanced))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalRequestNameSearchAdvanced2006))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    public class ExternalRequest {
        
        private ExternalRequest itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("externalRequestABNCharityFilter", typeof(ExternalRequestABNCharityFilter), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("externalRequestABNEventFilter", typeof(ExternalRequestABNEventFilter), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("externalRequestABNFilter", typeof(ExternalRequestABNFilter), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("externalRequestABNStatusFilter", typeof(ExternalRequestABNStatusFilter), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("externalRequestABNUpdateEventFilter", typeof(ExternalRequestABNUpdateEventFilter), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nameSearchRequest", typeof(ExternalRequestNameSearch), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("nameSearchRequestAdvanced", typeof(ExternalRequestNameSearchAdvanced), Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("nameSearchRequestAdvanced2006", typeof(ExternalRequestNameSearchAdvanced2006), Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("nameSearchRequestAdvanced2012", typeof(ExternalRequestNameSearchAdvanced2012), Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("nameSearchRequestAdvanced2017", typeof(ExternalRequestNameSearchAdvanced2017), Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("nameSearchRequestAdvanced2023", typeof(ExternalRequestNameSearchAdvanced2023), Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("identifierSearchRequest", typeof(ExternalRequestIdentifierSearch), Order=0)]
        public ExternalRequest Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
