namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMUserFunctionalAccessResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", 
        IsWrapped=true)]
    internal class RMUserFunctionalAccessResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RMUserFunctionalAccessResult", IsNullable=true)]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.RMFuncAccess[] RMUserFunctionalAccessResult;
        
        public RMUserFunctionalAccessResponse() {
        }
        
        public RMUserFunctionalAccessResponse(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.RMFuncAccess[] RMUserFunctionalAccessResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMUserFunctionalAccessResult = RMUserFunctionalAccessResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchUpdate", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchUpdateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NodeIDList")]
        public int[] NodeIDList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        public int classID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=2)]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.RMAdditionalInfo AdditionalInfo;
        
        public RMBatchUpdateRequest() {
        }
        
        public RMBatchUpdateRequest(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, int[] NodeIDList, int classID, PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.RMAdditionalInfo AdditionalInfo) {
            this.OTAuthentication = OTAuthentication;
            this.NodeIDList = NodeIDList;
            this.classID = classID;
            this.AdditionalInfo = AdditionalInfo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchUpdateResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchUpdateResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMBatchUpdateResult;
        
        public RMBatchUpdateResponse() {
        }
        
        public RMBatchUpdateResponse(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, bool RMBatchUpdateResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMBatchUpdateResult = RMBatchUpdateResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchApplyHold", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchApplyHoldRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NodeIDList")]
        public int[] NodeIDList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        public int holdID;
        
        public RMBatchApplyHoldRequest() {
        }
        
        public RMBatchApplyHoldRequest(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, int[] NodeIDList, int holdID) {
            this.OTAuthentication = OTAuthentication;
            this.NodeIDList = NodeIDList;
            this.holdID = holdID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchApplyHoldResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchApplyHoldResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMBatchApplyHoldResult;
        
        public RMBatchApplyHoldResponse() {
        }
        
        public RMBatchApplyHoldResponse(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, bool RMBatchApplyHoldResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMBatchApplyHoldResult = RMBatchApplyHoldResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchRemoveHold", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchRemoveHoldRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NodeIDList")]
        public int[] NodeIDList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        public int holdID;
        
        public RMBatchRemoveHoldRequest() {
        }
        
        public RMBatchRemoveHoldRequest(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, int[] NodeIDList, int holdID) {
            this.OTAuthentication = OTAuthentication;
            this.NodeIDList = NodeIDList;
            this.holdID = holdID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchRemoveHoldResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchRemoveHoldResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMBatchRemoveHoldResult;
        
        public RMBatchRemoveHoldResponse() {
        }
        
        public RMBatchRemoveHoldResponse(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, bool RMBatchRemoveHoldResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMBatchRemoveHoldResult = RMBatchRemoveHoldResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchRemoveClassification", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchRemoveClassificationRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NodeIDList")]
        public int[] NodeIDList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("ClassIDList")]
        public int[] ClassIDList;
        
        public RMBatchRemoveClassificationRequest() {
        }
        
        public RMBatchRemoveClassificationRequest(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, int[] NodeIDList, int[] ClassIDList) {
            this.OTAuthentication = OTAuthentication;
            this.NodeIDList = NodeIDList;
            this.ClassIDList = ClassIDList;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchRemoveClassificationResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchRemoveClassificationResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMBatchRemoveClassificationResult;
        
        public RMBatchRemoveClassificationResponse() {
        }
        
        public RMBatchRemoveClassificationResponse(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, bool RMBatchRemoveClassificationResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMBatchRemoveClassificationResult = RMBatchRemoveClassificationResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchMarkOfficial", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchMarkOfficialRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NodeIDList")]
        public int[] NodeIDList;
        
        public RMBatchMarkOfficialRequest() {
        }
        
        public RMBatchMarkOfficialRequest(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, int[] NodeIDList) {
            this.OTAuthentication = OTAuthentication;
            this.NodeIDList = NodeIDList;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchMarkOfficialResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchMarkOfficialResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMBatchMarkOfficialResult;
        
        public RMBatchMarkOfficialResponse() {
        }
        
        public RMBatchMarkOfficialResponse(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, bool RMBatchMarkOfficialResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMBatchMarkOfficialResult = RMBatchMarkOfficialResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMGetRSIRetention", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMGetRSIRetentionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public string RSI;
        
        public RMGetRSIRetentionRequest() {
        }
        
        public RMGetRSIRetentionRequest(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, string RSI) {
            this.OTAuthentication = OTAuthentication;
            this.RSI = RSI;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMGetRSIRetentionResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMGetRSIRetentionResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.RMRSIRetention RMGetRSIRetentionResult;
        
        public RMGetRSIRetentionResponse() {
        }
        
        public RMGetRSIRetentionResponse(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.RMRSIRetention RMGetRSIRetentionResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMGetRSIRetentionResult = RMGetRSIRetentionResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMRemoveOfficial", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMRemoveOfficialRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public int NodeID;
        
        public RMRemoveOfficialRequest() {
        }
        
        public RMRemoveOfficialRequest(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, int NodeID) {
            this.OTAuthentication = OTAuthentication;
            this.NodeID = NodeID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMRemoveOfficialResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMRemoveOfficialResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMRemoveOfficialResult;
        
        public RMRemoveOfficialResponse() {
        }
        
        public RMRemoveOfficialResponse(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, bool RMRemoveOfficialResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMRemoveOfficialResult = RMRemoveOfficialResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchRemoveOfficial", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchRemoveOfficialRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NodeIDList")]
        public int[] NodeIDList;
        
        public RMBatchRemoveOfficialRequest() {
        }
        
        public RMBatchRemoveOfficialRequest(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, int[] NodeIDList) {
            this.OTAuthentication = OTAuthentication;
            this.NodeIDList = NodeIDList;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchRemoveOfficialResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchRemoveOfficialResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMBatchRemoveOfficialResult;
        
        public RMBatchRemoveOfficialResponse() {
        }
        
        public RMBatchRemoveOfficialResponse(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, bool RMBatchRemoveOfficialResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMBatchRemoveOfficialResult = RMBatchRemoveOfficialResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMGetFieldInfos", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMGetFieldInfosRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public string objectType;
        
        public RMGetFieldInfosRequest() {
        }
        
        public RMGetFieldInfosRequest(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, string objectType) {
            this.OTAuthentication = OTAuthentication;
            this.objectType = objectType;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMGetFieldInfosResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMGetFieldInfosResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.RMAttributeGroupDefinition RMGetFieldInfosResult;
        
        public RMGetFieldInfosResponse() {
        }
        
        public RMGetFieldInfosResponse(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.RMAttributeGroupDefinition RMGetFieldInfosResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMGetFieldInfosResult = RMGetFieldInfosResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMCreateHold", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMCreateHoldRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.RMHoldInfo HoldInfo;
        
        public RMCreateHoldRequest() {
        }
        
        public RMCreateHoldRequest(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.RMHoldInfo HoldInfo) {
            this.OTAuthentication = OTAuthentication;
            this.HoldInfo = HoldInfo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMCreateHoldResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMCreateHoldResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMCreateHoldResult;
        
        public RMCreateHoldResponse() {
        }
        
        public RMCreateHoldResponse(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, bool RMCreateHoldResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMCreateHoldResult = RMCreateHoldResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMDeleteHold", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMDeleteHoldRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public int HoldID;
        
        public RMDeleteHoldRequest() {
        }
        
        public RMDeleteHoldRequest(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, int HoldID) {
            this.OTAuthentication = OTAuthentication;
            this.HoldID = HoldID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMDeleteHoldResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMDeleteHoldResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMDeleteHoldResult;
        
        public RMDeleteHoldResponse() {
        }
        
        public RMDeleteHoldResponse(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, bool RMDeleteHoldResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMDeleteHoldResult = RMDeleteHoldResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMShowParentHolds", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMShowParentHoldsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public int nodeID;
        
        public RMShowParentHoldsRequest() {
        }
        
        public RMShowParentHoldsRequest(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, int nodeID) {
            this.OTAuthentication = OTAuthentication;
            this.nodeID = nodeID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMShowParentHoldsResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMShowParentHoldsResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RMShowParentHoldsResult", IsNullable=true)]
        public PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.RMHoldDocInfo[] RMShowParentHoldsResult;
        
        public RMShowParentHoldsResponse() {
        }
        
        public RMShowParentHoldsResponse(PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.OTAuthentication OTAuthentication, PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100.RMHoldDocInfo[] RMShowParentHoldsResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMShowParentHoldsResult = RMShowParentHoldsResult;
        }
    }
}
