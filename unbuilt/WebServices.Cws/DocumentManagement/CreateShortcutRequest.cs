namespace WebServices.Cws.DocumentManagement
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [MessageContract(WrapperName = "CreateShortcut", WrapperNamespace = "urn:DocMan.service.livelink.alravia.com", IsWrapped = true)]
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    internal partial class CreateShortcutRequest
    {
        [MessageHeader(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 0)]
        public long parentID;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 1)]
        public string name;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 2)]
        public string comment;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 3)]
        public long sourceID;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 4)]
        public Metadata metadata;
        
        public CreateShortcutRequest() { }
        
        public CreateShortcutRequest(OTAuthentication OTAuthentication, long parentID, string name, string comment, long sourceID, Metadata metadata)
        {
            this.OTAuthentication = OTAuthentication;
            this.parentID = parentID;
            this.name = name;
            this.comment = comment;
            this.sourceID = sourceID;
            this.metadata = metadata;
        }
    }
}
