namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMCreateHold", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMCreateHoldRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        public RMHoldInfo HoldInfo;

        public RMCreateHoldRequest()
        {
        }

        public RMCreateHoldRequest(OTAuthentication OTAuthentication, RMHoldInfo HoldInfo)
        {
            this.OTAuthentication = OTAuthentication;
            this.HoldInfo = HoldInfo;
        }
    }
}
