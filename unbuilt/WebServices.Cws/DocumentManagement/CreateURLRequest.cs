namespace WebServices.Cws.DocumentManagement
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [MessageContract(WrapperName = "CreateURL", WrapperNamespace = "urn:DocMan.service.livelink.alravia.com", IsWrapped = true)]
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    internal partial class CreateURLRequest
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
        public string location;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 4)]
        public Metadata metadata;
        
        public CreateURLRequest() { }
        
        public CreateURLRequest(OTAuthentication OTAuthentication, long parentID, string name, string comment, string location, Metadata metadata)
        {
            this.OTAuthentication = OTAuthentication;
            this.parentID = parentID;
            this.name = name;
            this.comment = comment;
            this.location = location;
            this.metadata = metadata;
        }
    }
}
