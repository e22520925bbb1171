/*
 * Declares the SOAP operations of the service as a WCF contract in which each method takes one
 * message-contract request and returns one message-contract reply. Each Action string is sent as
 * the SOAP action of its call, and ReplyAction "*" lets a reply through whatever action it
 * carries. XmlSerializerFormat has the XmlSerializer, not the data-contract serializer, read and
 * write the messages, which is why the message types use XmlElement attributes; SupportFaults has
 * it read faults as well. Every method is synchronous, so a call blocks until its reply or fault
 * arrives.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV105
{
    /// <summary>
    /// WCF builds default names from the contract namespace, but every operation here sets its
    /// Action and every message sets its wrapper names, so renaming a method leaves the wire format
    /// alone.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:RecMan.service.livelink.alravia.com")]
    internal interface RecordsManagement
    {
        /// <summary>
        /// Takes a node identifier under the session header and returns the RMHoldDocInfo array of
        /// RMShowAllHoldsResponse; the wrappers are named RMShowAllHolds and
        /// RMShowAllHoldsResponse, matching the action's last segment.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMShowAllHolds", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMShowAllHoldsResponse RMShowAllHolds(RMShowAllHoldsRequest request);

        /// <summary>
        /// Same message shapes as RMShowAllHolds under a different action; the node identifier goes
        /// out as nodeID and the reply is read from RMShowParentHoldsResult elements.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMShowParentHolds", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMShowParentHoldsResponse RMShowParentHolds(RMShowParentHoldsRequest request);

        /// <summary>
        /// Sends the node and class identifiers plus an RMAdditionalInfo, in that order, and reads
        /// back one boolean, RMUpdateDetailsResult, which is all the reply says about the outcome.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMUpdateDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMUpdateDetailsResponse RMUpdateDetails(RMUpdateDetailsRequest request);

        /// <summary>
        /// Sends an int array as repeated functionsList elements and reads the RMFuncAccess array
        /// back from repeated RMUserFunctionalAccessResult elements.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMUserFunctionalAccess", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMUserFunctionalAccessResponse RMUserFunctionalAccess(RMUserFunctionalAccessRequest request);

        /// <summary>
        /// The action's last segment is HoldCollectInfo, without the RM prefix most operations
        /// carry; what goes on the wire is this exact string, not a naming pattern.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/HoldCollectInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HoldCollectInfoResponse HoldCollectInfo(HoldCollectInfoRequest request);

        /// <summary>
        /// Also without the RM prefix, like HoldCollectInfo.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/HoldRetrieveItems", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HoldRetrieveItemsResponse HoldRetrieveItems(HoldRetrieveItemsRequest request);

        /// <summary>
        /// From here the operations run alphabetically by action; that order only helps reading and
        /// changes nothing in calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMApplyClassification", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMApplyClassificationResponse RMApplyClassification(RMApplyClassificationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMApplyHold", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMApplyHoldResponse RMApplyHold(RMApplyHoldRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMApplyProvenances", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMApplyProvenancesResponse RMApplyProvenances(RMApplyProvenancesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMApplySecondaryClassification", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMApplySecondaryClassificationResponse RMApplySecondaryClassification(RMApplySecondaryClassificationRequest request);

        /// <summary>
        /// The Batch operations that follow are separate contract entries with their own actions
        /// and message types, distinct from the single operations of similar name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMBatchApplyHold", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMBatchApplyHoldResponse RMBatchApplyHold(RMBatchApplyHoldRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMBatchMarkOfficial", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMBatchMarkOfficialResponse RMBatchMarkOfficial(RMBatchMarkOfficialRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMBatchRemoveClassification", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMBatchRemoveClassificationResponse RMBatchRemoveClassification(RMBatchRemoveClassificationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMBatchRemoveHold", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMBatchRemoveHoldResponse RMBatchRemoveHold(RMBatchRemoveHoldRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMBatchRemoveOfficial", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMBatchRemoveOfficialResponse RMBatchRemoveOfficial(RMBatchRemoveOfficialRequest request);

        /// <summary>
        /// Last of the Batch group; its action is RMBatchUpdate, not a Batch form of
        /// RMUpdateDetails.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMBatchUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMBatchUpdateResponse RMBatchUpdate(RMBatchUpdateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMClassificationFavorites", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMClassificationFavoritesResponse RMClassificationFavorites(RMClassificationFavoritesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMClassificationPickList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMClassificationPickListResponse RMClassificationPickList(RMClassificationPickListRequest request);

        /// <summary>
        /// RMCreateHold, RMDeleteHold, RMApplyHold, RMRemoveHold and RMGetHolds each have their own
        /// action, so a call reaches only the operation its action names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMCreateHold", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMCreateHoldResponse RMCreateHold(RMCreateHoldRequest request);

        /// <summary>
        /// RMCreateXReference, RMGetXReference and RMRemoveXReference share the XReference stem but
        /// are three independent operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMCreateXReference", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMCreateXReferenceResponse RMCreateXReference(RMCreateXReferenceRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMDeclareRecord", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMDeclareRecordResponse RMDeclareRecord(RMDeclareRecordRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMDeleteHold", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMDeleteHoldResponse RMDeleteHold(RMDeleteHoldRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetClassificationChildren", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMGetClassificationChildrenResponse RMGetClassificationChildren(RMGetClassificationChildrenRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetClassificationInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMGetClassificationInfoResponse RMGetClassificationInfo(RMGetClassificationInfoRequest request);

        /// <summary>
        /// RMGetClassificationRoot, RMGetClassificationChildren and RMGetClassificationInfo are
        /// separate actions; nothing in this contract chains one call to the next.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetClassificationRoot", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMGetClassificationRootResponse RMGetClassificationRoot(RMGetClassificationRootRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetClassifyInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMGetClassifyInfoResponse RMGetClassifyInfo(RMGetClassifyInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetClassProvider", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMGetClassProviderResponse RMGetClassProvider(RMGetClassProviderRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetCodes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMGetCodesResponse RMGetCodes(RMGetCodesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetFieldInfos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMGetFieldInfosResponse RMGetFieldInfos(RMGetFieldInfosRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetHolds", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMGetHoldsResponse RMGetHolds(RMGetHoldsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetManagedTypes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMGetManagedTypesResponse RMGetManagedTypes(RMGetManagedTypesRequest request);

        /// <summary>
        /// The action keeps the RSI part of the name exactly as written.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetRSIRetention", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMGetRSIRetentionResponse RMGetRSIRetention(RMGetRSIRetentionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMGetXReference", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMGetXReferenceResponse RMGetXReference(RMGetXReferenceRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMListProvenances", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMListProvenancesResponse RMListProvenances(RMListProvenancesRequest request);

        /// <summary>
        /// RMMarkOfficial and RMRemoveOfficial have single and Batch forms, each with its own
        /// action.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMMarkOfficial", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMMarkOfficialResponse RMMarkOfficial(RMMarkOfficialRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMRemoveClassification", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMRemoveClassificationResponse RMRemoveClassification(RMRemoveClassificationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMRemoveHold", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMRemoveHoldResponse RMRemoveHold(RMRemoveHoldRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMRemoveOfficial", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMRemoveOfficialResponse RMRemoveOfficial(RMRemoveOfficialRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMRemoveProvenances", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMRemoveProvenancesResponse RMRemoveProvenances(RMRemoveProvenancesRequest request);

        /// <summary>
        /// Its reply, RMRemoveXReferenceResponse, reports the outcome as one boolean under the
        /// session header.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:RecMan.service.livelink.alravia.com/RMRemoveXReference", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RMRemoveXReferenceResponse RMRemoveXReference(RMRemoveXReferenceRequest request);
    }
}
