namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetClassificationInfoResponse", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetClassificationInfoResponse
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        public RMClassDefInfo RMGetClassificationInfoResult;

        public RMGetClassificationInfoResponse()
        {
        }

        public RMGetClassificationInfoResponse(OTAuthentication OTAuthentication, RMClassDefInfo RMGetClassificationInfoResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.RMGetClassificationInfoResult = RMGetClassificationInfoResult;
        }
    }
}
