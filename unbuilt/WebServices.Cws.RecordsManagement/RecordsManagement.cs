namespace WebServices.Cws.RecordsManagement {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMGetRSIRetentionResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMGetRSIRetentionResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public RMRSIRetention RMGetRSIRetentionResult;
        
        public RMGetRSIRetentionResponse() {
        }
        
        public RMGetRSIRetentionResponse(OTAuthentication OTAuthentication, RMRSIRetention RMGetRSIRetentionResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMGetRSIRetentionResult = RMGetRSIRetentionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMGetXReference", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMGetXReferenceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public long NodeID;
        
        public RMGetXReferenceRequest() {
        }
        
        public RMGetXReferenceRequest(OTAuthentication OTAuthentication, long NodeID) {
            this.OTAuthentication = OTAuthentication;
            this.NodeID = NodeID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMGetXReferenceResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMGetXReferenceResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RMGetXReferenceResult", IsNullable=true)]
        public RMXRefInfo[] RMGetXReferenceResult;
        
        public RMGetXReferenceResponse() {
        }
        
        public RMGetXReferenceResponse(OTAuthentication OTAuthentication, RMXRefInfo[] RMGetXReferenceResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMGetXReferenceResult = RMGetXReferenceResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMListProvenances", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMListProvenancesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public long NodeID;
        
        public RMListProvenancesRequest() {
        }
        
        public RMListProvenancesRequest(OTAuthentication OTAuthentication, long NodeID) {
            this.OTAuthentication = OTAuthentication;
            this.NodeID = NodeID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMListProvenancesResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMListProvenancesResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RMListProvenancesResult", IsNullable=true)]
        public ProvenanceInfo[] RMListProvenancesResult;
        
        public RMListProvenancesResponse() {
        }
        
        public RMListProvenancesResponse(OTAuthentication OTAuthentication, ProvenanceInfo[] RMListProvenancesResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMListProvenancesResult = RMListProvenancesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMMarkOfficial", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMMarkOfficialRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public long NodeID;
        
        public RMMarkOfficialRequest() {
        }
        
        public RMMarkOfficialRequest(OTAuthentication OTAuthentication, long NodeID) {
            this.OTAuthentication = OTAuthentication;
            this.NodeID = NodeID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMMarkOfficialResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMMarkOfficialResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMMarkOfficialResult;
        
        public RMMarkOfficialResponse() {
        }
        
        public RMMarkOfficialResponse(OTAuthentication OTAuthentication, bool RMMarkOfficialResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMMarkOfficialResult = RMMarkOfficialResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMRemoveClassification", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMRemoveClassificationRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public long NodeID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("ClassIDList")]
        public long[] ClassIDList;
        
        public RMRemoveClassificationRequest() {
        }
        
        public RMRemoveClassificationRequest(OTAuthentication OTAuthentication, long NodeID, long[] ClassIDList) {
            this.OTAuthentication = OTAuthentication;
            this.NodeID = NodeID;
            this.ClassIDList = ClassIDList;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMRemoveClassificationResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMRemoveClassificationResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMRemoveClassificationResult;
        
        public RMRemoveClassificationResponse() {
        }
        
        public RMRemoveClassificationResponse(OTAuthentication OTAuthentication, bool RMRemoveClassificationResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMRemoveClassificationResult = RMRemoveClassificationResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMRemoveHold", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMRemoveHoldRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public long nodeID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        public long holdID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=2)]
        public long userid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=3)]
        public string docxreftyp;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=4)]
        public long queryid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=5)]
        public string removeComments;
        
        public RMRemoveHoldRequest() {
        }
        
        public RMRemoveHoldRequest(OTAuthentication OTAuthentication, long nodeID, long holdID, long userid, string docxreftyp, long queryid, string removeComments) {
            this.OTAuthentication = OTAuthentication;
            this.nodeID = nodeID;
            this.holdID = holdID;
            this.userid = userid;
            this.docxreftyp = docxreftyp;
            this.queryid = queryid;
            this.removeComments = removeComments;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMRemoveHoldResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMRemoveHoldResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMRemoveHoldResult;
        
        public RMRemoveHoldResponse() {
        }
        
        public RMRemoveHoldResponse(OTAuthentication OTAuthentication, bool RMRemoveHoldResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMRemoveHoldResult = RMRemoveHoldResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMRemoveOfficial", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMRemoveOfficialRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public long NodeID;
        
        public RMRemoveOfficialRequest() {
        }
        
        public RMRemoveOfficialRequest(OTAuthentication OTAuthentication, long NodeID) {
            this.OTAuthentication = OTAuthentication;
            this.NodeID = NodeID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMRemoveOfficialResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMRemoveOfficialResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMRemoveOfficialResult;
        
        public RMRemoveOfficialResponse() {
        }
        
        public RMRemoveOfficialResponse(OTAuthentication OTAuthentication, bool RMRemoveOfficialResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMRemoveOfficialResult = RMRemoveOfficialResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMRemoveProvenances", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMRemoveProvenancesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public long NodeID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("provenanceIDs")]
        public long[] provenanceIDs;
        
        public RMRemoveProvenancesRequest() {
        }
        
        public RMRemoveProvenancesRequest(OTAuthentication OTAuthentication, long NodeID, long[] provenanceIDs) {
            this.OTAuthentication = OTAuthentication;
            this.NodeID = NodeID;
            this.provenanceIDs = provenanceIDs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMRemoveProvenancesResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMRemoveProvenancesResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMRemoveProvenancesResult;
        
        public RMRemoveProvenancesResponse() {
        }
        
        public RMRemoveProvenancesResponse(OTAuthentication OTAuthentication, bool RMRemoveProvenancesResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMRemoveProvenancesResult = RMRemoveProvenancesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMRemoveXReference", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMRemoveXReferenceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public long NodeID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        public long xNodeID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=2)]
        public string DocXRefTyp;
        
        public RMRemoveXReferenceRequest() {
        }
        
        public RMRemoveXReferenceRequest(OTAuthentication OTAuthentication, long NodeID, long xNodeID, string DocXRefTyp) {
            this.OTAuthentication = OTAuthentication;
            this.NodeID = NodeID;
            this.xNodeID = xNodeID;
            this.DocXRefTyp = DocXRefTyp;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMRemoveXReferenceResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMRemoveXReferenceResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMRemoveXReferenceResult;
        
        public RMRemoveXReferenceResponse() {
        }
        
        public RMRemoveXReferenceResponse(OTAuthentication OTAuthentication, bool RMRemoveXReferenceResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMRemoveXReferenceResult = RMRemoveXReferenceResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    internal class RecordsManagementClient : System.ServiceModel.ClientBase<RecordsManagement>, RecordsManagement {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RecordsManagementClient"/> class.
        /// </summary>
        public RecordsManagementClient() : 
                base(RecordsManagementClient.GetDefaultBinding(), RecordsManagementClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.BasicHttpBinding_RecordsManagement.ToString();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RecordsManagementClient"/> class.
        /// </summary>
        /// <param name="endpointConfiguration">The endpoint configuration.</param>
        public RecordsManagementClient(EndpointConfiguration endpointConfiguration) : 
                base(RecordsManagementClient.GetBindingForEndpoint(endpointConfiguration), RecordsManagementClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RecordsManagementClient"/> class.
        /// </summary>
        /// <param name="endpointConfiguration">The endpoint configuration.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public RecordsManagementClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(RecordsManagementClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RecordsManagementClient"/> class.
        /// </summary>
        /// <param name="endpointConfiguration">The endpoint configuration.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public RecordsManagementClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(RecordsManagementClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RecordsManagementClient"/> class.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public RecordsManagementClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Threading.Tasks.Task<RMShowAllHoldsResponse> RMShowAllHoldsAsync(RMShowAllHoldsRequest request) {
            return base.Channel.RMShowAllHoldsAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMShowParentHoldsResponse> RMShowParentHoldsAsync(RMShowParentHoldsRequest request) {
            return base.Channel.RMShowParentHoldsAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMUpdateDetailsResponse> RMUpdateDetailsAsync(RMUpdateDetailsRequest request) {
            return base.Channel.RMUpdateDetailsAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMUserFunctionalAccessResponse> RMUserFunctionalAccessAsync(RMUserFunctionalAccessRequest request) {
            return base.Channel.RMUserFunctionalAccessAsync(request);
        }
        
        public System.Threading.Tasks.Task<HoldCollectInfoResponse> HoldCollectInfoAsync(HoldCollectInfoRequest request) {
            return base.Channel.HoldCollectInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<HoldRetrieveItemsResponse> HoldRetrieveItemsAsync(HoldRetrieveItemsRequest request) {
            return base.Channel.HoldRetrieveItemsAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMApplyClassificationResponse> RMApplyClassificationAsync(RMApplyClassificationRequest request) {
            return base.Channel.RMApplyClassificationAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMApplyHoldResponse> RMApplyHoldAsync(RMApplyHoldRequest request) {
            return base.Channel.RMApplyHoldAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMApplyProvenancesResponse> RMApplyProvenancesAsync(RMApplyProvenancesRequest request) {
            return base.Channel.RMApplyProvenancesAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMApplySecondaryClassificationResponse> RMApplySecondaryClassificationAsync(RMApplySecondaryClassificationRequest request) {
            return base.Channel.RMApplySecondaryClassificationAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMBatchApplyHoldResponse> RMBatchApplyHoldAsync(RMBatchApplyHoldRequest request) {
            return base.Channel.RMBatchApplyHoldAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMBatchMarkOfficialResponse> RMBatchMarkOfficialAsync(RMBatchMarkOfficialRequest request) {
            return base.Channel.RMBatchMarkOfficialAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMBatchRemoveClassificationResponse> RMBatchRemoveClassificationAsync(RMBatchRemoveClassificationRequest request) {
            return base.Channel.RMBatchRemoveClassificationAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMBatchRemoveHoldResponse> RMBatchRemoveHoldAsync(RMBatchRemoveHoldRequest request) {
            return base.Channel.RMBatchRemoveHoldAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMBatchRemoveOfficialResponse> RMBatchRemoveOfficialAsync(RMBatchRemoveOfficialRequest request) {
            return base.Channel.RMBatchRemoveOfficialAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMBatchUpdateResponse> RMBatchUpdateAsync(RMBatchUpdateRequest request) {
            return base.Channel.RMBatchUpdateAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMClassificationFavoritesResponse> RMClassificationFavoritesAsync(RMClassificationFavoritesRequest request) {
            return base.Channel.RMClassificationFavoritesAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMClassificationPickListResponse> RMClassificationPickListAsync(RMClassificationPickListRequest request) {
            return base.Channel.RMClassificationPickListAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMCreateHoldResponse> RMCreateHoldAsync(RMCreateHoldRequest request) {
            return base.Channel.RMCreateHoldAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMCreateXReferenceResponse> RMCreateXReferenceAsync(RMCreateXReferenceRequest request) {
            return base.Channel.RMCreateXReferenceAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMDeclareRecordResponse> RMDeclareRecordAsync(RMDeclareRecordRequest request) {
            return base.Channel.RMDeclareRecordAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMDeleteHoldResponse> RMDeleteHoldAsync(RMDeleteHoldRequest request) {
            return base.Channel.RMDeleteHoldAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMGetClassificationChildrenResponse> RMGetClassificationChildrenAsync(RMGetClassificationChildrenRequest request) {
            return base.Channel.RMGetClassificationChildrenAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMGetClassificationInfoResponse> RMGetClassificationInfoAsync(RMGetClassificationInfoRequest request) {
            return base.Channel.RMGetClassificationInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMGetClassificationRootResponse> RMGetClassificationRootAsync(RMGetClassificationRootRequest request) {
            return base.Channel.RMGetClassificationRootAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMGetClassifyInfoResponse> RMGetClassifyInfoAsync(RMGetClassifyInfoRequest request) {
            return base.Channel.RMGetClassifyInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMGetClassProviderResponse> RMGetClassProviderAsync(RMGetClassProviderRequest request) {
            return base.Channel.RMGetClassProviderAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMGetCodesResponse> RMGetCodesAsync(RMGetCodesRequest request) {
            return base.Channel.RMGetCodesAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMGetFieldInfosResponse> RMGetFieldInfosAsync(RMGetFieldInfosRequest request) {
            return base.Channel.RMGetFieldInfosAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMGetHoldsResponse> RMGetHoldsAsync(RMGetHoldsRequest request) {
            return base.Channel.RMGetHoldsAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMGetManagedTypesResponse> RMGetManagedTypesAsync(RMGetManagedTypesRequest request) {
            return base.Channel.RMGetManagedTypesAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMGetRSIRetentionResponse> RMGetRSIRetentionAsync(RMGetRSIRetentionRequest request) {
            return base.Channel.RMGetRSIRetentionAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMGetXReferenceResponse> RMGetXReferenceAsync(RMGetXReferenceRequest request) {
            return base.Channel.RMGetXReferenceAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMListProvenancesResponse> RMListProvenancesAsync(RMListProvenancesRequest request) {
            return base.Channel.RMListProvenancesAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMMarkOfficialResponse> RMMarkOfficialAsync(RMMarkOfficialRequest request) {
            return base.Channel.RMMarkOfficialAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMRemoveClassificationResponse> RMRemoveClassificationAsync(RMRemoveClassificationRequest request) {
            return base.Channel.RMRemoveClassificationAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMRemoveHoldResponse> RMRemoveHoldAsync(RMRemoveHoldRequest request) {
            return base.Channel.RMRemoveHoldAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMRemoveOfficialResponse> RMRemoveOfficialAsync(RMRemoveOfficialRequest request) {
            return base.Channel.RMRemoveOfficialAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMRemoveProvenancesResponse> RMRemoveProvenancesAsync(RMRemoveProvenancesRequest request) {
            return base.Channel.RMRemoveProvenancesAsync(request);
        }
        
        public System.Threading.Tasks.Task<RMRemoveXReferenceResponse> RMRemoveXReferenceAsync(RMRemoveXReferenceRequest request) {
            return base.Channel.RMRemoveXReferenceAsync(request);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_RecordsManagement)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_RecordsManagement)) {
                return new System.ServiceModel.EndpointAddress("http://cs-server.example/cs-services-recordsmanagement/RecordsManagement.svc");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return RecordsManagementClient.GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_RecordsManagement);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return RecordsManagementClient.GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_RecordsManagement);
        }
        
        public enum EndpointConfiguration {
            
            BasicHttpBinding_RecordsManagement,
        }
    }
}
