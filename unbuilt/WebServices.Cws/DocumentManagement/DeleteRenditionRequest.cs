namespace WebServices.Cws.DocumentManagement
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [MessageContract(WrapperName = "DeleteRendition", WrapperNamespace = "urn:DocMan.service.livelink.alravia.com", IsWrapped = true)]
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    internal partial class DeleteRenditionRequest
    {
        [MessageHeader(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 0)]
        public long nodeID;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 1)]
        public long versionNum;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 2)]
        public string renditionType;
        
        public DeleteRenditionRequest() { }
        
        public DeleteRenditionRequest(OTAuthentication OTAuthentication, long nodeID, long versionNum, string renditionType)
        {
            this.OTAuthentication = OTAuthentication;
            this.nodeID = nodeID;
            this.versionNum = versionNum;
            this.renditionType = renditionType;
        }
    }
}
