namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetManagedTypesResponse", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetManagedTypesResponse
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("RMGetManagedTypesResult", IsNullable = true)]
        public RMManagedTypeInfo[] RMGetManagedTypesResult;

        public RMGetManagedTypesResponse()
        {
        }

        public RMGetManagedTypesResponse(OTAuthentication OTAuthentication, RMManagedTypeInfo[] RMGetManagedTypesResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.RMGetManagedTypesResult = RMGetManagedTypesResult;
        }
    }
}
