namespace WebServices.Cws.DocumentManagement
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [MessageContract(WrapperName = "CreateSimpleDocument", WrapperNamespace = "urn:DocMan.service.livelink.alravia.com", IsWrapped = true)]
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    internal partial class CreateSimpleDocumentRequest
    {
        [MessageHeader(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 0)]
        public long parentID;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 1)]
        public string name;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 2)]
        public Attachment attach;
        
        public CreateSimpleDocumentRequest() { }
        
        public CreateSimpleDocumentRequest(OTAuthentication OTAuthentication, long parentID, string name, Attachment attach)
        {
            this.OTAuthentication = OTAuthentication;
            this.parentID = parentID;
            this.name = name;
            this.attach = attach;
        }
    }
}
