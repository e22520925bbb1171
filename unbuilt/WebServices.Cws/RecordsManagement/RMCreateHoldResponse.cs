namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMCreateHoldResponse", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMCreateHoldResponse
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        public bool RMCreateHoldResult;

        public RMCreateHoldResponse()
        {
        }

        public RMCreateHoldResponse(OTAuthentication OTAuthentication, bool RMCreateHoldResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.RMCreateHoldResult = RMCreateHoldResult;
        }
    }
}
