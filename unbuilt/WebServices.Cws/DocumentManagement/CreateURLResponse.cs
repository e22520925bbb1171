namespace WebServices.Cws.DocumentManagement
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [MessageContract(WrapperName = "CreateURLResponse", WrapperNamespace = "urn:DocMan.service.livelink.alravia.com", IsWrapped = true)]
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    internal partial class CreateURLResponse
    {
        [MessageHeader(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 0)]
        public Node CreateURLResult;
        
        public CreateURLResponse() { }
        
        public CreateURLResponse(OTAuthentication OTAuthentication, Node CreateURLResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.CreateURLResult = CreateURLResult;
        }
    }
}
