namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetFieldInfos", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetFieldInfosRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        public string objectType;

        public RMGetFieldInfosRequest()
        {
        }

        public RMGetFieldInfosRequest(OTAuthentication OTAuthentication, string objectType)
        {
            this.OTAuthentication = OTAuthentication;
            this.objectType = objectType;
        }
    }
}
