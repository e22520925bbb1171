namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMDeleteHoldResponse", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMDeleteHoldResponse
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        public bool RMDeleteHoldResult;

        public RMDeleteHoldResponse()
        {
        }

        public RMDeleteHoldResponse(OTAuthentication OTAuthentication, bool RMDeleteHoldResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.RMDeleteHoldResult = RMDeleteHoldResult;
        }
    }
}
