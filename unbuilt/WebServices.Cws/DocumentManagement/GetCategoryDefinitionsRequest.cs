namespace WebServices.Cws.DocumentManagement
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [MessageContract(WrapperName = "GetCategoryDefinitions", WrapperNamespace = "urn:DocMan.service.livelink.alravia.com", IsWrapped = true)]
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    internal partial class GetCategoryDefinitionsRequest
    {
        [MessageHeader(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 0)]
        [XmlElement("categoryIDs")]
        public long[] categoryIDs;
        
        public GetCategoryDefinitionsRequest() { }
        
        public GetCategoryDefinitionsRequest(OTAuthentication OTAuthentication, long[] categoryIDs)
        {
            this.OTAuthentication = OTAuthentication;
            this.categoryIDs = categoryIDs;
        }
    }
}
