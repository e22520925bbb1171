namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetClassificationChildrenResponse", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetClassificationChildrenResponse
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("RMGetClassificationChildrenResult", IsNullable = true)]
        public RMClassDefInfo[] RMGetClassificationChildrenResult;

        public RMGetClassificationChildrenResponse()
        {
        }

        public RMGetClassificationChildrenResponse(OTAuthentication OTAuthentication, RMClassDefInfo[] RMGetClassificationChildrenResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.RMGetClassificationChildrenResult = RMGetClassificationChildrenResult;
        }
    }
}
