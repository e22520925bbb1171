namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetClassificationRoot", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetClassificationRootRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        public RMGetClassificationRootRequest()
        {
        }

        public RMGetClassificationRootRequest(OTAuthentication OTAuthentication)
        {
            this.OTAuthentication = OTAuthentication;
        }
    }
}
