namespace WebServices.Cws.DocumentManagement
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [MessageContract(WrapperName = "GetAllMultilingualMetadataResponse", WrapperNamespace = "urn:DocMan.service.livelink.alravia.com", IsWrapped = true)]
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    internal partial class GetAllMultilingualMetadataResponse
    {
        [MessageHeader(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [MessageBodyMember(Namespace = "urn:DocMan.service.livelink.alravia.com", Order = 0)]
        [XmlElement("GetAllMultilingualMetadataResult", IsNullable = true)]
        public MultilingualMetadata[] GetAllMultilingualMetadataResult;
        
        public GetAllMultilingualMetadataResponse() { }
        
        public GetAllMultilingualMetadataResponse(OTAuthentication OTAuthentication, MultilingualMetadata[] GetAllMultilingualMetadataResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.GetAllMultilingualMetadataResult = GetAllMultilingualMetadataResult;
        }
    }
}
