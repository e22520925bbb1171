namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMDeclareRecordResponse", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMDeclareRecordResponse
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        public bool RMDeclareRecordResult;

        public RMDeclareRecordResponse()
        {
        }

        public RMDeclareRecordResponse(OTAuthentication OTAuthentication, bool RMDeclareRecordResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.RMDeclareRecordResult = RMDeclareRecordResult;
        }
    }
}
