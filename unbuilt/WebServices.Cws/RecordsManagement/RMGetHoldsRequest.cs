namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetHolds", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetHoldsRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        public bool bActive;

        public RMGetHoldsRequest()
        {
        }

        public RMGetHoldsRequest(OTAuthentication OTAuthentication, bool bActive)
        {
            this.OTAuthentication = OTAuthentication;
            this.bActive = bActive;
        }
    }
}
