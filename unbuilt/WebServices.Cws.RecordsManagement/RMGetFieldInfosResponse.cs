namespace WebServices.Cws.RecordsManagement {
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "RMGetFieldInfosResponse", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com", IsWrapped = true)]
    internal class RMGetFieldInfosResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        public RMAttributeGroupDefinition RMGetFieldInfosResult;
        
        public RMGetFieldInfosResponse() {
        }
        
        public RMGetFieldInfosResponse(OTAuthentication OTAuthentication, RMAttributeGroupDefinition RMGetFieldInfosResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMGetFieldInfosResult = RMGetFieldInfosResult;
        }
    }
}
