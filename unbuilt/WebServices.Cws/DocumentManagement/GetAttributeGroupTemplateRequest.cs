namespace WebServices.Cws.DocumentManagement
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [MessageContract(WrapperName = "GetAttributeGroupTemplate", WrapperNamespace = "urn:DocMan.service.livelink.alravia.com", IsWrapped = true)]
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    internal partial class GetAttributeGroupTemplateRequest
    {
        [MessageHeader(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 0)]
        public string type;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 1)]
        public string key;
        
        public GetAttributeGroupTemplateRequest() { }
        
        public GetAttributeGroupTemplateRequest(OTAuthentication OTAuthentication, string type, string key)
        {
            this.OTAuthentication = OTAuthentication;
            this.type = type;
            this.key = key;
        }
    }
}
