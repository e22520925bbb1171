namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetClassProviderResponse", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetClassProviderResponse
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("RMGetClassProviderResult", IsNullable = true)]
        public RMClassProvider[] RMGetClassProviderResult;

        public RMGetClassProviderResponse()
        {
        }

        public RMGetClassProviderResponse(OTAuthentication OTAuthentication, RMClassProvider[] RMGetClassProviderResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.RMGetClassProviderResult = RMGetClassProviderResult;
        }
    }
}
