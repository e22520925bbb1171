namespace WebServices.Cws.RecordsManagement
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "RMGetHoldsResponse", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com")]
    internal class RMGetHoldsResponse
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("RMGetHoldsResult", IsNullable = true)]
        public RMHoldInfo[] RMGetHoldsResult;

        public RMGetHoldsResponse()
        {
        }

        public RMGetHoldsResponse(OTAuthentication OTAuthentication, RMHoldInfo[] RMGetHoldsResult)
        {
            this.OTAuthentication = OTAuthentication;
            this.RMGetHoldsResult = RMGetHoldsResult;
        }
    }
}
