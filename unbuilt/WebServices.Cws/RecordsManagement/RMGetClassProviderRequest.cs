namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetClassProvider", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetClassProviderRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("ClassIDList")]
        public long[] ClassIDList;

        public RMGetClassProviderRequest()
        {
        }

        public RMGetClassProviderRequest(OTAuthentication OTAuthentication, long[] ClassIDList)
        {
            this.OTAuthentication = OTAuthentication;
            this.ClassIDList = ClassIDList;
        }
    }
}
