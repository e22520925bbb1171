namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetClassificationRootResponse", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetClassificationRootResponse
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        public RMClassDefInfo RMGetClassificationRootResult;

        public RMGetClassificationRootResponse()
        {
        }

        public RMGetClassificationRootResponse(OTAuthentication OTAuthentication, RMClassDefInfo RMGetClassificationRootResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.RMGetClassificationRootResult = RMGetClassificationRootResult;
        }
    }
}
