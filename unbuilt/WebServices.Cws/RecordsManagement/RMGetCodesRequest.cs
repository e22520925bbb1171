namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetCodes", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetCodesRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        public RMGetCodesRequest()
        {
        }

        public RMGetCodesRequest(OTAuthentication OTAuthentication)
        {
            this.OTAuthentication = OTAuthentication;
        }
    }
}
