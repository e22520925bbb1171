namespace WebServices.Cws.RecordsManagement {
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "RMClassificationPickListResponse", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com", IsWrapped = true)]
    internal class RMClassificationPickListResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("RMClassificationPickListResult", IsNullable = true)]
        public RMClassDefInfo[] RMClassificationPickListResult;
        
        public RMClassificationPickListResponse() {
        }
        
        public RMClassificationPickListResponse(OTAuthentication OTAuthentication, RMClassDefInfo[] RMClassificationPickListResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMClassificationPickListResult = RMClassificationPickListResult;
        }
    }
}
