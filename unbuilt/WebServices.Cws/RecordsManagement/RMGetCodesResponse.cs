namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetCodesResponse", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetCodesResponse
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        public RMCodesInfo RMGetCodesResult;

        public RMGetCodesResponse()
        {
        }

        public RMGetCodesResponse(OTAuthentication OTAuthentication, RMCodesInfo RMGetCodesResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.RMGetCodesResult = RMGetCodesResult;
        }
    }
}
