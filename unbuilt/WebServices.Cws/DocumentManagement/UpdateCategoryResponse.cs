namespace WebServices.Cws.DocumentManagement {
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateCategoryResponse", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class UpdateCategoryResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public AttributeGroupDefinition UpdateCategoryResult;
        
        public UpdateCategoryResponse() {
        }
        
        public UpdateCategoryResponse(OTAuthentication OTAuthentication, AttributeGroupDefinition UpdateCategoryResult) {
            this.OTAuthentication = OTAuthentication;
            this.UpdateCategoryResult = UpdateCategoryResult;
        }
    }
}
