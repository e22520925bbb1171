namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetXReferenceResponse", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetXReferenceResponse
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("RMGetXReferenceResult", IsNullable = true)]
        public RMXRefInfo[] RMGetXReferenceResult;

        public RMGetXReferenceResponse()
        {
        }

        public RMGetXReferenceResponse(OTAuthentication OTAuthentication, RMXRefInfo[] RMGetXReferenceResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.RMGetXReferenceResult = RMGetXReferenceResult;
        }
    }
}
