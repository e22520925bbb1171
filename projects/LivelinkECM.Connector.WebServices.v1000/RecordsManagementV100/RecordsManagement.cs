#pragma warning disable 1591

namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", ConfigurationName="RecordsManagementV100.RecordsManagement")]
    internal interface RecordsManagement
    {
        
        // CODEGEN: Generating message contract since the wrapper name (RMUpdateDetailsRequest) of message RMUpdateDetailsRequest does not match the default value (RMUpdateDetails)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMUpdateDetails", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMUpdateDetailsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMUpdateDetailsResponse RMUpdateDetails(RMUpdateDetailsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMApplyClassificationRequest) of message RMApplyClassificationRequest does not match the default value (RMApplyClassification)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMApplyClassification", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMApplyClassificationResponse" +
            "")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMApplyClassificationResponse RMApplyClassification(RMApplyClassificationRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMApplyHoldRequest) of message RMApplyHoldRequest does not match the default value (RMApplyHold)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMApplyHold", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMApplyHoldResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMApplyHoldResponse RMApplyHold(RMApplyHoldRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMClassificationFavoritesRequest) of message RMClassificationFavoritesRequest does not match the default value (RMClassificationFavorites)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMClassificationFavorites", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMClassificationFavoritesRes" +
            "ponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMClassificationFavoritesResponse RMClassificationFavorites(RMClassificationFavoritesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMClassificationPickListRequest) of message RMClassificationPickListRequest does not match the default value (RMClassificationPickList)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMClassificationPickList", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMClassificationPickL" +
            "istResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMClassificationPickListResponse RMClassificationPickList(RMClassificationPickListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMGetClassificationChildrenRequest) of message RMGetClassificationChildrenRequest does not match the default value (RMGetClassificationChildren)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetClassificationChildren", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMGetClassificationCh" +
            "ildrenResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMGetClassificationChildrenResponse RMGetClassificationChildren(RMGetClassificationChildrenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMGetClassificationRootRequest) of message RMGetClassificationRootRequest does not match the default value (RMGetClassificationRoot)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetClassificationRoot", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMGetClassificationRo" +
            "otResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMGetClassificationRootResponse RMGetClassificationRoot(RMGetClassificationRootRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMGetClassifyInfoRequest) of message RMGetClassifyInfoRequest does not match the default value (RMGetClassifyInfo)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetClassifyInfo", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMGetClassifyInfoRespon" +
            "se")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMGetClassifyInfoResponse RMGetClassifyInfo(RMGetClassifyInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMGetCodesRequest) of message RMGetCodesRequest does not match the default value (RMGetCodes)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetCodes", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMGetCodesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMGetCodesResponse RMGetCodes(RMGetCodesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMGetHoldsRequest) of message RMGetHoldsRequest does not match the default value (RMGetHolds)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetHolds", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMGetHoldsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMGetHoldsResponse RMGetHolds(RMGetHoldsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMGetManagedTypesRequest) of message RMGetManagedTypesRequest does not match the default value (RMGetManagedTypes)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetManagedTypes", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMGetManagedTypesRes" +
            "ponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMGetManagedTypesResponse RMGetManagedTypes(RMGetManagedTypesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMMarkOfficialRequest) of message RMMarkOfficialRequest does not match the default value (RMMarkOfficial)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMMarkOfficial", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMMarkOfficialResponse" +
            "")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMMarkOfficialResponse RMMarkOfficial(RMMarkOfficialRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMRemoveClassificationRequest) of message RMRemoveClassificationRequest does not match the default value (RMRemoveClassification)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMRemoveClassification", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMRemoveClassificati" +
            "onResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMRemoveClassificationResponse RMRemoveClassification(RMRemoveClassificationRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMRemoveHoldRequest) of message RMRemoveHoldRequest does not match the default value (RMRemoveHold)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMRemoveHold", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMRemoveHoldResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMRemoveHoldResponse RMRemoveHold(RMRemoveHoldRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMShowAllHoldsRequest) of message RMShowAllHoldsRequest does not match the default value (RMShowAllHolds)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMShowAllHolds", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMShowAllHoldsRespo" +
            "nse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMShowAllHoldsResponse RMShowAllHolds(RMShowAllHoldsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMGetClassProviderRequest) of message RMGetClassProviderRequest does not match the default value (RMGetClassProvider)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetClassProvider", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMGetClassProvider" +
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMGetClassProviderResponse RMGetClassProvider(RMGetClassProviderRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMApplySecondaryClassificationRequest) of message RMApplySecondaryClassificationRequest does not match the default value (RMApplySecondaryClassification)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMApplySecondaryClassification", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMApplySecondar" +
            "yClassificationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMApplySecondaryClassificationResponse RMApplySecondaryClassification(RMApplySecondaryClassificationRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMGetClassificationInfoRequest) of message RMGetClassificationInfoRequest does not match the default value (RMGetClassificationInfo)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetClassificationInfo", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMGetClassificati" +
            "onInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMGetClassificationInfoResponse RMGetClassificationInfo(RMGetClassificationInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMCreateXReferenceRequest) of message RMCreateXReferenceRequest does not match the default value (RMCreateXReference)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMCreateXReference", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMCreateXReferenceRes" +
            "ponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMCreateXReferenceResponse RMCreateXReference(RMCreateXReferenceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMRemoveXReferenceRequest) of message RMRemoveXReferenceRequest does not match the default value (RMRemoveXReference)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMRemoveXReference", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMRemoveXReferenc" +
            "eResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMRemoveXReferenceResponse RMRemoveXReference(RMRemoveXReferenceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMGetXReferenceRequest) of message RMGetXReferenceRequest does not match the default value (RMGetXReference)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetXReference", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMGetXReferenceRe" +
            "sponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMGetXReferenceResponse RMGetXReference(RMGetXReferenceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMUserFunctionalAccessRequest) of message RMUserFunctionalAccessRequest does not match the default value (RMUserFunctionalAccess)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMUserFunctionalAccess", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMUserFunctionalA" +
            "ccessResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMUserFunctionalAccessResponse RMUserFunctionalAccess(RMUserFunctionalAccessRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMBatchUpdateRequest) of message RMBatchUpdateRequest does not match the default value (RMBatchUpdate)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMBatchUpdate", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMBatchUpdateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMBatchUpdateResponse RMBatchUpdate(RMBatchUpdateRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMBatchApplyHoldRequest) of message RMBatchApplyHoldRequest does not match the default value (RMBatchApplyHold)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMBatchApplyHold", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMBatchApplyHoldRespo" +
            "nse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMBatchApplyHoldResponse RMBatchApplyHold(RMBatchApplyHoldRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMBatchRemoveHoldRequest) of message RMBatchRemoveHoldRequest does not match the default value (RMBatchRemoveHold)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMBatchRemoveHold", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMBatchRemoveHoldRes" +
            "ponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMBatchRemoveHoldResponse RMBatchRemoveHold(RMBatchRemoveHoldRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMBatchRemoveClassificationRequest) of message RMBatchRemoveClassificationRequest does not match the default value (RMBatchRemoveClassification)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMBatchRemoveClassification", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMBatchRemoveC" +
            "lassificationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMBatchRemoveClassificationResponse RMBatchRemoveClassification(RMBatchRemoveClassificationRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMBatchMarkOfficialRequest) of message RMBatchMarkOfficialRequest does not match the default value (RMBatchMarkOfficial)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMBatchMarkOfficial", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMBatchMarkOfficialRes" +
            "ponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMBatchMarkOfficialResponse RMBatchMarkOfficial(RMBatchMarkOfficialRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMGetRSIRetentionRequest) of message RMGetRSIRetentionRequest does not match the default value (RMGetRSIRetention)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetRSIRetention", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMGetRSIRetentionRe" +
            "sponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMGetRSIRetentionResponse RMGetRSIRetention(RMGetRSIRetentionRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMRemoveOfficialRequest) of message RMRemoveOfficialRequest does not match the default value (RMRemoveOfficial)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMRemoveOfficial", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMRemoveOfficialRe" +
            "sponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMRemoveOfficialResponse RMRemoveOfficial(RMRemoveOfficialRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMBatchRemoveOfficialRequest) of message RMBatchRemoveOfficialRequest does not match the default value (RMBatchRemoveOfficial)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMBatchRemoveOfficial", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMBatchRemoveOffic" +
            "ialResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMBatchRemoveOfficialResponse RMBatchRemoveOfficial(RMBatchRemoveOfficialRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMGetFieldInfosRequest) of message RMGetFieldInfosRequest does not match the default value (RMGetFieldInfos)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetFieldInfos", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMGetFieldInfosRe" +
            "sponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMGetFieldInfosResponse RMGetFieldInfos(RMGetFieldInfosRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMCreateHoldRequest) of message RMCreateHoldRequest does not match the default value (RMCreateHold)
        // CODEGEN: Generating message contract since the wrapper name (RMCreateHoldRequest) of message RMCreateHoldRequest does not match the default value (RMCreateHold)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMCreateHold", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMCreateHoldResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMCreateHoldResponse RMCreateHold(RMCreateHoldRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMDeleteHoldRequest) of message RMDeleteHoldRequest does not match the default value (RMDeleteHold)
        // CODEGEN: Generating message contract since the wrapper name (RMDeleteHoldRequest) of message RMDeleteHoldRequest does not match the default value (RMDeleteHold)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMDeleteHold", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMDeleteHoldResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMDeleteHoldResponse RMDeleteHold(RMDeleteHoldRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RMShowParentHoldsRequest) of message RMShowParentHoldsRequest does not match the default value (RMShowParentHolds)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMShowParentHolds", ReplyAction="urn:RecMan.service.livelink.alravia.com/RecordsManagement/RMShowParentHoldsRe" +
            "sponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownType(typeof(ServiceDataObject))]
        RMShowParentHoldsResponse RMShowParentHolds(RMShowParentHoldsRequest request);
    }
}
