namespace WebServices.Cws.DocumentManagement
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [MessageContract(WrapperName = "CreateSimpleDocumentResponse", WrapperNamespace = "urn:DocMan.service.livelink.alravia.com", IsWrapped = true)]
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    internal partial class CreateSimpleDocumentResponse
    {
        [MessageHeader(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 0)]
        public long CreateSimpleDocumentResult;
        
        public CreateSimpleDocumentResponse() { }
        
        public CreateSimpleDocumentResponse(OTAuthentication OTAuthentication, long CreateSimpleDocumentResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.CreateSimpleDocumentResult = CreateSimpleDocumentResult;
        }
    }
}
