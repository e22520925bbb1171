namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetClassificationChildren", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetClassificationChildrenRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        public long ClassID;

        public RMGetClassificationChildrenRequest()
        {
        }

        public RMGetClassificationChildrenRequest(OTAuthentication OTAuthentication, long ClassID)
        {
            this.OTAuthentication = OTAuthentication;
            this.ClassID = ClassID;
        }
    }
}
