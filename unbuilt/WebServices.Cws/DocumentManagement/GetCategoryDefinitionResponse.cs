namespace WebServices.Cws.DocumentManagement
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [MessageContract(WrapperName = "GetCategoryDefinitionResponse", WrapperNamespace = "urn:DocMan.service.livelink.alravia.com", IsWrapped = true)]
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    internal partial class GetCategoryDefinitionResponse
    {
        [MessageHeader(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 0)]
        public AttributeGroupDefinition GetCategoryDefinitionResult;
        
        public GetCategoryDefinitionResponse() { }
        
        public GetCategoryDefinitionResponse(OTAuthentication OTAuthentication, AttributeGroupDefinition GetCategoryDefinitionResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.GetCategoryDefinitionResult = GetCategoryDefinitionResult;
        }
    }
}
