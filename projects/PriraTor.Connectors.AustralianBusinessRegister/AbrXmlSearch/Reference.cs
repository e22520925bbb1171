#pragma warning disable 1591

namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.Xml;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchByASICv201408Response", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class SearchByASICv201408Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Payload ABRPayloadSearchResults;
        
        public SearchByASICv201408Response() {
        }
        
        public SearchByASICv201408Response(Payload ABRPayloadSearchResults) {
            this.ABRPayloadSearchResults = ABRPayloadSearchResults;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ABRSearchByName", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class ABRSearchByNameRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        public ExternalRequestNameSearch externalNameSearch;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=1)]
        public string authenticationGuid;
        
        public ABRSearchByNameRequest() {
        }
        
        public ABRSearchByNameRequest(ExternalRequestNameSearch externalNameSearch, string authenticationGuid) {
            this.externalNameSearch = externalNameSearch;
            this.authenticationGuid = authenticationGuid;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ABRSearchByNameResponse", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class ABRSearchByNameResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Payload ABRPayloadSearchResults;
        
        public ABRSearchByNameResponse() {
        }
        
        public ABRSearchByNameResponse(Payload ABRPayloadSearchResults) {
            this.ABRPayloadSearchResults = ABRPayloadSearchResults;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ABRSearchByNameAdvanced", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class ABRSearchByNameAdvancedRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        public ExternalRequestNameSearchAdvanced externalNameSearch;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=1)]
        public string authenticationGuid;
        
        public ABRSearchByNameAdvancedRequest() {
        }
        
        public ABRSearchByNameAdvancedRequest(ExternalRequestNameSearchAdvanced externalNameSearch, string authenticationGuid) {
            this.externalNameSearch = externalNameSearch;
            this.authenticationGuid = authenticationGuid;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ABRSearchByNameAdvancedResponse", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class ABRSearchByNameAdvancedResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Payload ABRPayloadSearchResults;
        
        public ABRSearchByNameAdvancedResponse() {
        }
        
        public ABRSearchByNameAdvancedResponse(Payload ABRPayloadSearchResults) {
            this.ABRPayloadSearchResults = ABRPayloadSearchResults;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ABRSearchByNameAdvanced2006", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class ABRSearchByNameAdvanced2006Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        public ExternalRequestNameSearchAdvanced2006 externalNameSearch;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=1)]
        public string authenticationGuid;
        
        public ABRSearchByNameAdvanced2006Request() {
        }
        
        public ABRSearchByNameAdvanced2006Request(ExternalRequestNameSearchAdvanced2006 externalNameSearch, string authenticationGuid) {
            this.externalNameSearch = externalNameSearch;
            this.authenticationGuid = authenticationGuid;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ABRSearchByNameAdvanced2006Response", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class ABRSearchByNameAdvanced2006Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Payload ABRPayloadSearchResults;
        
        public ABRSearchByNameAdvanced2006Response() {
        }
        
        public ABRSearchByNameAdvanced2006Response(Payload ABRPayloadSearchResults) {
            this.ABRPayloadSearchResults = ABRPayloadSearchResults;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ABRSearchByNameAdvanced2012", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class ABRSearchByNameAdvanced2012Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        public ExternalRequestNameSearchAdvanced2012 externalNameSearch;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=1)]
        public string authenticationGuid;
        
        public ABRSearchByNameAdvanced2012Request() {
        }
        
        public ABRSearchByNameAdvanced2012Request(ExternalRequestNameSearchAdvanced2012 externalNameSearch, string authenticationGuid) {
            this.externalNameSearch = externalNameSearch;
            this.authenticationGuid = authenticationGuid;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ABRSearchByNameAdvanced2012Response", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class ABRSearchByNameAdvanced2012Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Payload ABRPayloadSearchResults;
        
        public ABRSearchByNameAdvanced2012Response() {
        }
        
        public ABRSearchByNameAdvanced2012Response(Payload ABRPayloadSearchResults) {
            this.ABRPayloadSearchResults = ABRPayloadSearchResults;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ABRSearchByNameAdvanced2017", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class ABRSearchByNameAdvanced2017Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        public ExternalRequestNameSearchAdvanced2017 externalNameSearch;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=1)]
        public string authenticationGuid;
        
        public ABRSearchByNameAdvanced2017Request() {
        }
        
        public ABRSearchByNameAdvanced2017Request(ExternalRequestNameSearchAdvanced2017 externalNameSearch, string authenticationGuid) {
            this.externalNameSearch = externalNameSearch;
            this.authenticationGuid = authenticationGuid;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ABRSearchByNameAdvanced2017Response", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class ABRSearchByNameAdvanced2017Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Payload ABRPayloadSearchResults;
        
        public ABRSearchByNameAdvanced2017Response() {
        }
        
        public ABRSearchByNameAdvanced2017Response(Payload ABRPayloadSearchResults) {
            this.ABRPayloadSearchResults = ABRPayloadSearchResults;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ABRSearchByNameAdvanced2023", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class ABRSearchByNameAdvanced2023Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        public ExternalRequestNameSearchAdvanced2023 externalNameSearch;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=1)]
        public string authenticationGuid;
        
        public ABRSearchByNameAdvanced2023Request() {
        }
        
        public ABRSearchByNameAdvanced2023Request(ExternalRequestNameSearchAdvanced2023 externalNameSearch, string authenticationGuid) {
            this.externalNameSearch = externalNameSearch;
            this.authenticationGuid = authenticationGuid;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ABRSearchByNameAdvanced2023Response", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class ABRSearchByNameAdvanced2023Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Payload ABRPayloadSearchResults;
        
        public ABRSearchByNameAdvanced2023Response() {
        }
        
        public ABRSearchByNameAdvanced2023Response(Payload ABRPayloadSearchResults) {
            this.ABRPayloadSearchResults = ABRPayloadSearchResults;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ABRSearchByNameSimpleProtocol", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class ABRSearchByNameSimpleProtocolRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=1)]
        public string postcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=2)]
        public string legalName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=3)]
        public string tradingName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=4)]
        public string NSW;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=5)]
        public string SA;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=6)]
        public string ACT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=7)]
        public string VIC;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=8)]
        public string WA;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=9)]
        public string NT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=10)]
        public string QLD;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=11)]
        public string TAS;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=12)]
        public string authenticationGuid;
        
        public ABRSearchByNameSimpleProtocolRequest() {
        }
        
        public ABRSearchByNameSimpleProtocolRequest(string name, string postcode, string legalName, string tradingName, string NSW, string SA, string ACT, string VIC, string WA, string NT, string QLD, string TAS, string authenticationGuid) {
            this.name = name;
            this.postcode = postcode;
            this.legalName = legalName;
            this.tradingName = tradingName;
            this.NSW = NSW;
            this.SA = SA;
            this.ACT = ACT;
            this.VIC = VIC;
            this.WA = WA;
            this.NT = NT;
            this.QLD = QLD;
            this.TAS = TAS;
            this.authenticationGuid = authenticationGuid;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ABRSearchByNameSimpleProtocolResponse", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class ABRSearchByNameSimpleProtocolResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Payload ABRPayloadSearchResults;
        
        public ABRSearchByNameSimpleProtocolResponse() {
        }
        
        public ABRSearchByNameSimpleProtocolResponse(Payload ABRPayloadSearchResults) {
            this.ABRPayloadSearchResults = ABRPayloadSearchResults;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ABRSearchByNameAdvancedSimpleProtocol", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class ABRSearchByNameAdvancedSimpleProtocolRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=1)]
        public string postcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=2)]
        public string legalName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=3)]
        public string tradingName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=4)]
        public string NSW;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=5)]
        public string SA;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=6)]
        public string ACT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=7)]
        public string VIC;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=8)]
        public string WA;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=9)]
        public string NT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=10)]
        public string QLD;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=11)]
        public string TAS;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=12)]
        public string authenticationGuid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=13)]
        public string searchWidth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=14)]
        public string minimumScore;
        
        public ABRSearchByNameAdvancedSimpleProtocolRequest() {
        }
        
        public ABRSearchByNameAdvancedSimpleProtocolRequest(string name, string postcode, string legalName, string tradingName, string NSW, string SA, string ACT, string VIC, string WA, string NT, string QLD, string TAS, string authenticationGuid, string searchWidth, string minimumScore) {
            this.name = name;
            this.postcode = postcode;
            this.legalName = legalName;
            this.tradingName = tradingName;
            this.NSW = NSW;
            this.SA = SA;
            this.ACT = ACT;
            this.VIC = VIC;
            this.WA = WA;
            this.NT = NT;
            this.QLD = QLD;
            this.TAS = TAS;
            this.authenticationGuid = authenticationGuid;
            this.searchWidth = searchWidth;
            this.minimumScore = minimumScore;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ABRSearchByNameAdvancedSimpleProtocolResponse", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class ABRSearchByNameAdvancedSimpleProtocolResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Payload ABRPayloadSearchResults;
        
        public ABRSearchByNameAdvancedSimpleProtocolResponse() {
        }
        
        public ABRSearchByNameAdvancedSimpleProtocolResponse(Payload ABRPayloadSearchResults) {
            this.ABRPayloadSearchResults = ABRPayloadSearchResults;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ABRSearchByNameAdvancedSimpleProtocol2006", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class ABRSearchByNameAdvancedSimpleProtocol2006Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=1)]
        public string postcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=2)]
        public string legalName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=3)]
        public string tradingName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=4)]
        public string NSW;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=5)]
        public string SA;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=6)]
        public string ACT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=7)]
        public string VIC;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=8)]
        public string WA;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=9)]
        public string NT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=10)]
        public string QLD;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=11)]
        public string TAS;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=12)]
        public string authenticationGuid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=13)]
        public string searchWidth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=14)]
        public string minimumScore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=15)]
        public string maxSearchResults;
        
        public ABRSearchByNameAdvancedSimpleProtocol2006Request() {
        }
        
        public ABRSearchByNameAdvancedSimpleProtocol2006Request(string name, string postcode, string legalName, string tradingName, string NSW, string SA, string ACT, string VIC, string WA, string NT, string QLD, string TAS, string authenticationGuid, string searchWidth, string minimumScore, string maxSearchResults) {
            this.name = name;
            this.postcode = postcode;
            this.legalName = legalName;
            this.tradingName = tradingName;
            this.NSW = NSW;
            this.SA = SA;
            this.ACT = ACT;
            this.VIC = VIC;
            this.WA = WA;
            this.NT = NT;
            this.QLD = QLD;
            this.TAS = TAS;
            this.authenticationGuid = authenticationGuid;
            this.searchWidth = searchWidth;
            this.minimumScore = minimumScore;
            this.maxSearchResults = maxSearchResults;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ABRSearchByNameAdvancedSimpleProtocol2006Response", WrapperNamespace="http://abr.business.gov.au/ABRXMLSearch/", IsWrapped=true)]
    internal class ABRSearchByNameAdvancedSimpleProtocol2006Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Payload ABRPayloadSearchResults;
        
        public ABRSearchByNameAdvancedSimpleProtocol2006Response() {
        }
        
        public ABRSearchByNameAdvancedSimpleProtocol2006Response(Payload ABRPayloadSearchResults) {
            this.ABRPayloadSearchResults = ABRPayloadSearchResults;
        }
    }
}

#pragma warning restore 1591
