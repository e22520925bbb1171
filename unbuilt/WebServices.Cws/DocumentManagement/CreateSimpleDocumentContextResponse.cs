namespace WebServices.Cws.DocumentManagement
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [MessageContract(WrapperName = "CreateSimpleDocumentContextResponse", WrapperNamespace = "urn:DocMan.service.livelink.alravia.com", IsWrapped = true)]
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    internal partial class CreateSimpleDocumentContextResponse
    {
        [MessageHeader(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 0)]
        public string CreateSimpleDocumentContextResult;
        
        public CreateSimpleDocumentContextResponse() { }
        
        public CreateSimpleDocumentContextResponse(OTAuthentication OTAuthentication, string CreateSimpleDocumentContextResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.CreateSimpleDocumentContextResult = CreateSimpleDocumentContextResult;
        }
    }
}
