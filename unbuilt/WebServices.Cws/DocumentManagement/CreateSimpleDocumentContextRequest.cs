namespace WebServices.Cws.DocumentManagement
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [MessageContract(WrapperName = "CreateSimpleDocumentContext", WrapperNamespace = "urn:DocMan.service.livelink.alravia.com", IsWrapped = true)]
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    internal partial class CreateSimpleDocumentContextRequest
    {
        [MessageHeader(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 0)]
        public long parentID;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 1)]
        public string name;
        
        public CreateSimpleDocumentContextRequest() { }
        
        public CreateSimpleDocumentContextRequest(OTAuthentication OTAuthentication, long parentID, string name)
        {
            this.OTAuthentication = OTAuthentication;
            this.parentID = parentID;
            this.name = name;
        }
    }
}
