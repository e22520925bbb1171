namespace WebServices.Cws.RecordsManagement {
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "RMGetClassProvider", WrapperNamespace = "urn:RecMan.service.livelink.alravia.com", IsWrapped = true)]
    internal class RMGetClassProviderRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace = "urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:RecMan.service.livelink.alravia.com", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("ClassIDList")]
        public long[] ClassIDList;
        
        public RMGetClassProviderRequest() {
        }
        
        public RMGetClassProviderRequest(OTAuthentication OTAuthentication, long[] ClassIDList) {
            this.OTAuthentication = OTAuthentication;
            this.ClassIDList = ClassIDList;
        }
    }
}
