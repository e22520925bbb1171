namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetClassifyInfoResponse", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetClassifyInfoResponse
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        public RMAdditionalInfo RMGetClassifyInfoResult;

        public RMGetClassifyInfoResponse()
        {
        }

        public RMGetClassifyInfoResponse(OTAuthentication OTAuthentication, RMAdditionalInfo RMGetClassifyInfoResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.RMGetClassifyInfoResult = RMGetClassifyInfoResult;
        }
    }
}
