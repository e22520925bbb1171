namespace WebServices.Cws.RecordsManagement {
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "RMGetClassificationChildrenResponse", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com", IsWrapped = true)]
    internal class RMGetClassificationChildrenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("RMGetClassificationChildrenResult", IsNullable = true)]
        public RMClassDefInfo[] RMGetClassificationChildrenResult;
        
        public RMGetClassificationChildrenResponse() {
        }
        
        public RMGetClassificationChildrenResponse(OTAuthentication OTAuthentication, RMClassDefInfo[] RMGetClassificationChildrenResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMGetClassificationChildrenResult = RMGetClassificationChildrenResult;
        }
    }
}
