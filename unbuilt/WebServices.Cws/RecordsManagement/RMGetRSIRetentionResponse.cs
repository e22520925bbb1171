namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetRSIRetentionResponse", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetRSIRetentionResponse
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        public RMRSIRetention RMGetRSIRetentionResult;

        public RMGetRSIRetentionResponse()
        {
        }

        public RMGetRSIRetentionResponse(OTAuthentication OTAuthentication, RMRSIRetention RMGetRSIRetentionResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.RMGetRSIRetentionResult = RMGetRSIRetentionResult;
        }
    }
}
