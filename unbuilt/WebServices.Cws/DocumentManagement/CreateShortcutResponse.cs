namespace WebServices.Cws.DocumentManagement
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [MessageContract(WrapperName = "CreateShortcutResponse", WrapperNamespace = "urn:DocMan.service.livelink.alravia.com", IsWrapped = true)]
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    internal partial class CreateShortcutResponse
    {
        [MessageHeader(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 0)]
        public Node CreateShortcutResult;
        
        public CreateShortcutResponse() { }
        
        public CreateShortcutResponse(OTAuthentication OTAuthentication, Node CreateShortcutResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.CreateShortcutResult = CreateShortcutResult;
        }
    }
}
