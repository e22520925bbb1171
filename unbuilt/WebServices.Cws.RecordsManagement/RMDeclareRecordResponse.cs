namespace WebServices.Cws.RecordsManagement {
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "RMDeclareRecordResponse", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com", IsWrapped = true)]
    internal class RMDeclareRecordResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        public bool RMDeclareRecordResult;
        
        public RMDeclareRecordResponse() {
        }
        
        public RMDeclareRecordResponse(OTAuthentication OTAuthentication, bool RMDeclareRecordResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMDeclareRecordResult = RMDeclareRecordResult;
        }
    }
}
