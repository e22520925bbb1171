namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetRSIRetention", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetRSIRetentionRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        public string RSI;

        public RMGetRSIRetentionRequest()
        {
        }

        public RMGetRSIRetentionRequest(OTAuthentication OTAuthentication, string RSI)
        {
            this.OTAuthentication = OTAuthentication;
            this.RSI = RSI;
        }
    }
}
