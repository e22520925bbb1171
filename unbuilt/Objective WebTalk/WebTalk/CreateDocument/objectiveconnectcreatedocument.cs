namespace PriraTor.Connectors.ObjectiveWebTalk.WebTalk.CreateDocument {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class sendRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/ws-tx/wscoor/2006/06")]
        public CoordinationContext CoordinationContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:objective.com", Order=0)]
        public createdocumentRequest createdocumentRequest;
        
        public sendRequest() {
        }
        
        public sendRequest(CoordinationContext CoordinationContext, createdocumentRequest createdocumentRequest) {
            this.CoordinationContext = CoordinationContext;
            this.createdocumentRequest = createdocumentRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class sendResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:objective.com", Order=0)]
        public createdocumentResult createdocumentResult;
        
        public sendResponse() {
        }
        
        public sendResponse(createdocumentResult createdocumentResult) {
            this.createdocumentResult = createdocumentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class createdocumentPortTypeClient : System.ServiceModel.ClientBase<createdocumentPortType>, createdocumentPortType {
        
        public createdocumentPortTypeClient() {
        }
        
        public createdocumentPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public createdocumentPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public createdocumentPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public createdocumentPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendResponse createdocumentPortType.send(sendRequest request) {
            return base.Channel.send(request);
        }
        
        public createdocumentResult send(CoordinationContext CoordinationContext, createdocumentRequest createdocumentRequest) {
            sendRequest inValue = new sendRequest();
            inValue.CoordinationContext = CoordinationContext;
            inValue.createdocumentRequest = createdocumentRequest;
            sendResponse retVal = ((createdocumentPortType)(this)).send(inValue);
            return retVal.createdocumentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<sendResponse> createdocumentPortType.sendAsync(sendRequest request) {
            return base.Channel.sendAsync(request);
        }
        
        public System.Threading.Tasks.Task<sendResponse> sendAsync(CoordinationContext CoordinationContext, createdocumentRequest createdocumentRequest) {
            sendRequest inValue = new sendRequest();
            inValue.CoordinationContext = CoordinationContext;
            inValue.createdocumentRequest = createdocumentRequest;
            return ((createdocumentPortType)(this)).sendAsync(inValue);
        }
    }
}
