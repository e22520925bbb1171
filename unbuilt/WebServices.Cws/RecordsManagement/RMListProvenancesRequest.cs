namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMListProvenances", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMListProvenancesRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        public long NodeID;

        public RMListProvenancesRequest()
        {
        }

        public RMListProvenancesRequest(OTAuthentication OTAuthentication, long NodeID)
        {
            this.OTAuthentication = OTAuthentication;
            this.NodeID = NodeID;
        }
    }
}
