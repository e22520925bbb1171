namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetFieldInfosResponse", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetFieldInfosResponse
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        public RMAttributeGroupDefinition RMGetFieldInfosResult;

        public RMGetFieldInfosResponse()
        {
        }

        public RMGetFieldInfosResponse(OTAuthentication OTAuthentication, RMAttributeGroupDefinition RMGetFieldInfosResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.RMGetFieldInfosResult = RMGetFieldInfosResult;
        }
    }
}
