namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetClassificationInfo", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetClassificationInfoRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        public long NodeID;

        public RMGetClassificationInfoRequest()
        {
        }

        public RMGetClassificationInfoRequest(OTAuthentication OTAuthentication, long NodeID)
        {
            this.OTAuthentication = OTAuthentication;
            this.NodeID = NodeID;
        }
    }
}
