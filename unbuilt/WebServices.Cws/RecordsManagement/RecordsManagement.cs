namespace WebServices.Cws.RecordsManagement {
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HoldRetrieveItems", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class HoldRetrieveItemsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public long HoldID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        public int ItemsPerPage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=2)]
        public int PageNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=3)]
        public bool itemsAndChildren;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=4)]
        public bool parents;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=5)]
        public bool classifiedItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=6)]
        public bool boxContents;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=7)]
        public bool boxesOfParent;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=8)]
        public bool boxesOfChildren;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=9)]
        public bool classParents;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=10)]
        public bool classChildren;
        
        public HoldRetrieveItemsRequest() {
        }
        
        public HoldRetrieveItemsRequest(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, long HoldID, int ItemsPerPage, int PageNumber, bool itemsAndChildren, bool parents, bool classifiedItems, bool boxContents, bool boxesOfParent, bool boxesOfChildren, bool classParents, bool classChildren) {
            this.OTAuthentication = OTAuthentication;
            this.HoldID = HoldID;
            this.ItemsPerPage = ItemsPerPage;
            this.PageNumber = PageNumber;
            this.itemsAndChildren = itemsAndChildren;
            this.parents = parents;
            this.classifiedItems = classifiedItems;
            this.boxContents = boxContents;
            this.boxesOfParent = boxesOfParent;
            this.boxesOfChildren = boxesOfChildren;
            this.classParents = classParents;
            this.classChildren = classChildren;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HoldRetrieveItemsResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class HoldRetrieveItemsResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public WebServices.Cws.RecordsManagement.HoldPage HoldRetrieveItemsResult;
        
        public HoldRetrieveItemsResponse() {
        }
        
        public HoldRetrieveItemsResponse(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, WebServices.Cws.RecordsManagement.HoldPage HoldRetrieveItemsResult) {
            this.OTAuthentication = OTAuthentication;
            this.HoldRetrieveItemsResult = HoldRetrieveItemsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMApplyClassification", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMApplyClassificationRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public long nodeID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        public long classID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=2)]
        public WebServices.Cws.RecordsManagement.RMAdditionalInfo AdditionalInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("secClassIDs")]
        public long[] secClassIDs;
        
        public RMApplyClassificationRequest() {
        }
        
        public RMApplyClassificationRequest(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, long nodeID, long classID, WebServices.Cws.RecordsManagement.RMAdditionalInfo AdditionalInfo, long[] secClassIDs) {
            this.OTAuthentication = OTAuthentication;
            this.nodeID = nodeID;
            this.classID = classID;
            this.AdditionalInfo = AdditionalInfo;
            this.secClassIDs = secClassIDs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMApplyClassificationResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMApplyClassificationResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMApplyClassificationResult;
        
        public RMApplyClassificationResponse() {
        }
        
        public RMApplyClassificationResponse(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, bool RMApplyClassificationResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMApplyClassificationResult = RMApplyClassificationResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMApplyHold", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMApplyHoldRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public long nodeID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        public long holdID;
        
        public RMApplyHoldRequest() {
        }
        
        public RMApplyHoldRequest(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, long nodeID, long holdID) {
            this.OTAuthentication = OTAuthentication;
            this.nodeID = nodeID;
            this.holdID = holdID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMApplyHoldResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMApplyHoldResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMApplyHoldResult;
        
        public RMApplyHoldResponse() {
        }
        
        public RMApplyHoldResponse(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, bool RMApplyHoldResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMApplyHoldResult = RMApplyHoldResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMApplyProvenances", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMApplyProvenancesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public long NodeID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("provenanceIDs")]
        public long[] provenanceIDs;
        
        public RMApplyProvenancesRequest() {
        }
        
        public RMApplyProvenancesRequest(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, long NodeID, long[] provenanceIDs) {
            this.OTAuthentication = OTAuthentication;
            this.NodeID = NodeID;
            this.provenanceIDs = provenanceIDs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMApplyProvenancesResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMApplyProvenancesResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMApplyProvenancesResult;
        
        public RMApplyProvenancesResponse() {
        }
        
        public RMApplyProvenancesResponse(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, bool RMApplyProvenancesResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMApplyProvenancesResult = RMApplyProvenancesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMApplySecondaryClassification", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMApplySecondaryClassificationRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public long NodeID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        public long ClassID;
        
        public RMApplySecondaryClassificationRequest() {
        }
        
        public RMApplySecondaryClassificationRequest(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, long NodeID, long ClassID) {
            this.OTAuthentication = OTAuthentication;
            this.NodeID = NodeID;
            this.ClassID = ClassID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMApplySecondaryClassificationResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMApplySecondaryClassificationResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMApplySecondaryClassificationResult;
        
        public RMApplySecondaryClassificationResponse() {
        }
        
        public RMApplySecondaryClassificationResponse(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, bool RMApplySecondaryClassificationResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMApplySecondaryClassificationResult = RMApplySecondaryClassificationResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchApplyHold", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchApplyHoldRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NodeIDList")]
        public long[] NodeIDList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        public long holdID;
        
        public RMBatchApplyHoldRequest() {
        }
        
        public RMBatchApplyHoldRequest(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, long[] NodeIDList, long holdID) {
            this.OTAuthentication = OTAuthentication;
            this.NodeIDList = NodeIDList;
            this.holdID = holdID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchApplyHoldResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchApplyHoldResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMBatchApplyHoldResult;
        
        public RMBatchApplyHoldResponse() {
        }
        
        public RMBatchApplyHoldResponse(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, bool RMBatchApplyHoldResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMBatchApplyHoldResult = RMBatchApplyHoldResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchMarkOfficial", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchMarkOfficialRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NodeIDList")]
        public long[] NodeIDList;
        
        public RMBatchMarkOfficialRequest() {
        }
        
        public RMBatchMarkOfficialRequest(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, long[] NodeIDList) {
            this.OTAuthentication = OTAuthentication;
            this.NodeIDList = NodeIDList;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchMarkOfficialResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchMarkOfficialResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMBatchMarkOfficialResult;
        
        public RMBatchMarkOfficialResponse() {
        }
        
        public RMBatchMarkOfficialResponse(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, bool RMBatchMarkOfficialResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMBatchMarkOfficialResult = RMBatchMarkOfficialResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchRemoveClassification", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchRemoveClassificationRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NodeIDList")]
        public long[] NodeIDList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("ClassIDList")]
        public long[] ClassIDList;
        
        public RMBatchRemoveClassificationRequest() {
        }
        
        public RMBatchRemoveClassificationRequest(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, long[] NodeIDList, long[] ClassIDList) {
            this.OTAuthentication = OTAuthentication;
            this.NodeIDList = NodeIDList;
            this.ClassIDList = ClassIDList;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchRemoveClassificationResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchRemoveClassificationResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMBatchRemoveClassificationResult;
        
        public RMBatchRemoveClassificationResponse() {
        }
        
        public RMBatchRemoveClassificationResponse(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, bool RMBatchRemoveClassificationResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMBatchRemoveClassificationResult = RMBatchRemoveClassificationResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchRemoveHold", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchRemoveHoldRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NodeIDList")]
        public long[] NodeIDList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        public long holdID;
        
        public RMBatchRemoveHoldRequest() {
        }
        
        public RMBatchRemoveHoldRequest(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, long[] NodeIDList, long holdID) {
            this.OTAuthentication = OTAuthentication;
            this.NodeIDList = NodeIDList;
            this.holdID = holdID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchRemoveHoldResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchRemoveHoldResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMBatchRemoveHoldResult;
        
        public RMBatchRemoveHoldResponse() {
        }
        
        public RMBatchRemoveHoldResponse(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, bool RMBatchRemoveHoldResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMBatchRemoveHoldResult = RMBatchRemoveHoldResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchRemoveOfficial", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchRemoveOfficialRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NodeIDList")]
        public long[] NodeIDList;
        
        public RMBatchRemoveOfficialRequest() {
        }
        
        public RMBatchRemoveOfficialRequest(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, long[] NodeIDList) {
            this.OTAuthentication = OTAuthentication;
            this.NodeIDList = NodeIDList;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchRemoveOfficialResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchRemoveOfficialResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMBatchRemoveOfficialResult;
        
        public RMBatchRemoveOfficialResponse() {
        }
        
        public RMBatchRemoveOfficialResponse(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, bool RMBatchRemoveOfficialResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMBatchRemoveOfficialResult = RMBatchRemoveOfficialResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchUpdate", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchUpdateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NodeIDList")]
        public long[] NodeIDList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        public long classID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=2)]
        public WebServices.Cws.RecordsManagement.RMAdditionalInfo AdditionalInfo;
        
        public RMBatchUpdateRequest() {
        }
        
        public RMBatchUpdateRequest(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, long[] NodeIDList, long classID, WebServices.Cws.RecordsManagement.RMAdditionalInfo AdditionalInfo) {
            this.OTAuthentication = OTAuthentication;
            this.NodeIDList = NodeIDList;
            this.classID = classID;
            this.AdditionalInfo = AdditionalInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchUpdateResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchUpdateResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public bool RMBatchUpdateResult;
        
        public RMBatchUpdateResponse() {
        }
        
        public RMBatchUpdateResponse(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, bool RMBatchUpdateResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMBatchUpdateResult = RMBatchUpdateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMClassificationFavorites", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMClassificationFavoritesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        public RMClassificationFavoritesRequest() {
        }
        
        public RMClassificationFavoritesRequest(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication) {
            this.OTAuthentication = OTAuthentication;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMClassificationFavoritesResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMClassificationFavoritesResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RMClassificationFavoritesResult", IsNullable=true)]
        public WebServices.Cws.RecordsManagement.RMClassDefInfo[] RMClassificationFavoritesResult;
        
        public RMClassificationFavoritesResponse() {
        }
        
        public RMClassificationFavoritesResponse(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, WebServices.Cws.RecordsManagement.RMClassDefInfo[] RMClassificationFavoritesResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMClassificationFavoritesResult = RMClassificationFavoritesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMClassificationPickList", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMClassificationPickListRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public int PickListType;
        
        public RMClassificationPickListRequest() {
        }
        
        public RMClassificationPickListRequest(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, int PickListType) {
            this.OTAuthentication = OTAuthentication;
            this.PickListType = PickListType;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMClassificationPickListResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMClassificationPickListResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RMClassificationPickListResult", IsNullable=true)]
        public WebServices.Cws.RecordsManagement.RMClassDefInfo[] RMClassificationPickListResult;
        
        public RMClassificationPickListResponse() {
        }
        
        public RMClassificationPickListResponse(WebServices.Cws.RecordsManagement.OTAuthentication OTAuthentication, WebServices.Cws.RecordsManagement.RMClassDefInfo[] RMClassificationPickListResult) {
            this.OTAuthentication = OTAuthentication;
            this.RMClassificationPickListResult = RMClassificationPickListResult;
        }
    }
}
