namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RMUpdateDetails", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMUpdateDetailsRequest {
        
        [MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public int nodeID;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        public int classID;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=2)]
        public RecordsManagementV100.RMAdditionalInfo AdditionalInfo;
        
        public RMUpdateDetailsRequest() {
        }
        
        public RMUpdateDetailsRequest(RecordsManagementV100.OTAuthentication OTAuthentication, int nodeID, int classID, RecordsManagementV100.RMAdditionalInfo AdditionalInfo) {
            this.OTAuthentication = OTAuthentication;
            this.nodeID = nodeID;
            this.classID = classID;
            this.AdditionalInfo = AdditionalInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RMUpdateDetailsResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMUpdateDetailsResponse {
        
        [MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMUpdateDetailsResult;
        
        public RMUpdateDetailsResponse() {
        }
        
        public RMUpdateDetailsResponse(RecordsManagementV100.OTAuthentication OTAuthentication, bool RMUpdateDetailsResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMUpdateDetailsResult = RMUpdateDetailsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RMApplyClassification", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMApplyClassificationRequest {
        
        [MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public int nodeID;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        public int classID;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=2)]
        public RecordsManagementV100.RMAdditionalInfo AdditionalInfo;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=3)]
        [XmlElementAttribute("secClassIDs")]
        public int[] secClassIDs;
        
        public RMApplyClassificationRequest() {
        }
        
        public RMApplyClassificationRequest(RecordsManagementV100.OTAuthentication OTAuthentication, int nodeID, int classID, RecordsManagementV100.RMAdditionalInfo AdditionalInfo, int[] secClassIDs) {
            this.OTAuthentication = OTAuthentication;
            this.nodeID = nodeID;
            this.classID = classID;
            this.AdditionalInfo = AdditionalInfo;
            this.secClassIDs = secClassIDs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RMApplyClassificationResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMApplyClassificationResponse {
        
        [MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMApplyClassificationResult;
        
        public RMApplyClassificationResponse() {
        }
        
        public RMApplyClassificationResponse(RecordsManagementV100.OTAuthentication OTAuthentication, bool RMApplyClassificationResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMApplyClassificationResult = RMApplyClassificationResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RMApplyHold", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMApplyHoldRequest {
        
        [MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public int nodeID;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        public int holdID;
        
        public RMApplyHoldRequest() {
        }
        
        public RMApplyHoldRequest(RecordsManagementV100.OTAuthentication OTAuthentication, int nodeID, int holdID) {
            this.OTAuthentication = OTAuthentication;
            this.nodeID = nodeID;
            this.holdID = holdID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RMApplyHoldResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMApplyHoldResponse {
        
        [MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMApplyHoldResult;
        
        public RMApplyHoldResponse() {
        }
        
        public RMApplyHoldResponse(RecordsManagementV100.OTAuthentication OTAuthentication, bool RMApplyHoldResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMApplyHoldResult = RMApplyHoldResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RMClassificationFavorites", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMClassificationFavoritesRequest {
        
        [MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public RecordsManagementV100.OTAuthentication OTAuthentication;
        
        public RMClassificationFavoritesRequest() {
        }
        
        public RMClassificationFavoritesRequest(RecordsManagementV100.OTAuthentication OTAuthentication) {
            this.OTAuthentication = OTAuthentication;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RMClassificationFavoritesResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMClassificationFavoritesResponse {
        
        [MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [XmlElementAttribute("RMClassificationFavoritesResult", IsNullable=true)]
        public RecordsManagementV100.RMClassDefInfo[] RMClassificationFavoritesResult;
        
        public RMClassificationFavoritesResponse() {
        }
        
        public RMClassificationFavoritesResponse(RecordsManagementV100.OTAuthentication OTAuthentication, RecordsManagementV100.RMClassDefInfo[] RMClassificationFavoritesResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMClassificationFavoritesResult = RMClassificationFavoritesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RMClassificationPickList", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMClassificationPickListRequest {
        
        [MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public int PickListType;
        
        public RMClassificationPickListRequest() {
        }
        
        public RMClassificationPickListRequest(RecordsManagementV100.OTAuthentication OTAuthentication, int PickListType) {
            this.OTAuthentication = OTAuthentication;
            this.PickListType = PickListType;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RMClassificationPickListResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMClassificationPickListResponse {
        
        [MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [XmlElementAttribute("RMClassificationPickListResult", IsNullable=true)]
        public RecordsManagementV100.RMClassDefInfo[] RMClassificationPickListResult;
        
        public RMClassificationPickListResponse() {
        }
        
        public RMClassificationPickListResponse(RecordsManagementV100.OTAuthentication OTAuthentication, RecordsManagementV100.RMClassDefInfo[] RMClassificationPickListResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMClassificationPickListResult = RMClassificationPickListResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RMGetClassificationChildren", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMGetClassificationChildrenRequest {
        
        [MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public int ClassID;
        
        public RMGetClassificationChildrenRequest() {
        }
        
        public RMGetClassificationChildrenRequest(RecordsManagementV100.OTAuthentication OTAuthentication, int ClassID) {
            this.OTAuthentication = OTAuthentication;
            this.ClassID = ClassID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RMGetClassificationChildrenResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMGetClassificationChildrenResponse {
        
        [MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [XmlElementAttribute("RMGetClassificationChildrenResult", IsNullable=true)]
        public RecordsManagementV100.RMClassDefInfo[] RMGetClassificationChildrenResult;
        
        public RMGetClassificationChildrenResponse() {
        }
        
        public RMGetClassificationChildrenResponse(RecordsManagementV100.OTAuthentication OTAuthentication, RecordsManagementV100.RMClassDefInfo[] RMGetClassificationChildrenResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMGetClassificationChildrenResult = RMGetClassificationChildrenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RMGetClassificationRoot", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMGetClassificationRootRequest {
        
        [MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public RecordsManagementV100.OTAuthentication OTAuthentication;
        
        public RMGetClassificationRootRequest() {
        }
        
        public RMGetClassificationRootRequest(RecordsManagementV100.OTAuthentication OTAuthentication) {
            this.OTAuthentication = OTAuthentication;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RMGetClassificationRootResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMGetClassificationRootResponse {
        
        [MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public RecordsManagementV100.RMClassDefInfo RMGetClassificationRootResult;
        
        public RMGetClassificationRootResponse() {
        }
        
        public RMGetClassificationRootResponse(RecordsManagementV100.OTAuthentication OTAuthentication, RecordsManagementV100.RMClassDefInfo RMGetClassificationRootResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMGetClassificationRootResult = RMGetClassificationRootResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RMGetClassifyInfo", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMGetClassifyInfoRequest {
        
        [MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public int NodeID;
        
        public RMGetClassifyInfoRequest() {
        }
        
        public RMGetClassifyInfoRequest(RecordsManagementV100.OTAuthentication OTAuthentication, int NodeID) {
            this.OTAuthentication = OTAuthentication;
            this.NodeID = NodeID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RMGetClassifyInfoResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMGetClassifyInfoResponse {
        
        [MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public RecordsManagementV100.OTAuthentication OTAuthentication;
        
        [MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public RecordsManagementV100.RMAdditionalInfo RMGetClassifyInfoResult;
        
        public RMGetClassifyInfoResponse() {
        }
        
        public RMGetClassifyInfoResponse(RecordsManagementV100.OTAuthentication OTAuthentication, RecordsManagementV100.RMAdditionalInfo RMGetClassifyInfoResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMGetClassifyInfoResult = RMGetClassifyInfoResult;
        }
    }
}
