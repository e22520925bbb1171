namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.WorkflowServiceV105 {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:WorkflowService.service.livelink.alravia.com", ConfigurationName="WorkflowServiceV105.WorkflowService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal interface WorkflowService {
        
        // CODEGEN: Generating message contract since the wrapper name (AcceptWorkItem) of message AcceptWorkItemRequest does not match the default value (AcceptWorkItemRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/AcceptWorkItem", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/AcceptWorkItemRe" +
            "sponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        AcceptWorkItemResponse AcceptWorkItem(AcceptWorkItemRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ArchiveProcess) of message ArchiveProcessRequest does not match the default value (ArchiveProcessRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/ArchiveProcess", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/ArchiveProcessR" +
            "esponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        ArchiveProcessResponse ArchiveProcess(ArchiveProcessRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CompleteWorkItem) of message CompleteWorkItemRequest does not match the default value (CompleteWorkItemRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/CompleteWorkItem", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/CompleteWorkItemR" +
            "esponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        CompleteWorkItemResponse CompleteWorkItem(CompleteWorkItemRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CreateProcess) of message CreateProcessRequest does not match the default value (CreateProcessRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/CreateProcess", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/CreateProcessRe" +
            "sponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        CreateProcessResponse CreateProcess(CreateProcessRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DelegateWorkItem) of message DelegateWorkItemRequest does not match the default value (DelegateWorkItemRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/DelegateWorkItem", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/DelegateWorkIte" +
            "mResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        DelegateWorkItemResponse DelegateWorkItem(DelegateWorkItemRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DeleteProcess) of message DeleteProcessRequest does not match the default value (DeleteProcessRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/DeleteProcess", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/DeleteProcess" +
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        DeleteProcessResponse DeleteProcess(DeleteProcessRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetListProcessesResults) of message GetListProcessesResultsRequest does not match the default value (GetListProcessesResultsRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/GetListProcessesResults", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/GetListPr" +
            "ocessesResultsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        GetListProcessesResultsResponse GetListProcessesResults(GetListProcessesResultsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetProcessData) of message GetProcessDataRequest does not match the default value (GetProcessDataRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/GetProcessData", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/GetProcessDa" +
            "taResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        GetProcessDataResponse GetProcessData(GetProcessDataRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetProcessDefinition) of message GetProcessDefinitionRequest does not match the default value (GetProcessDefinitionRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/GetProcessDefinition", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/GetProces" +
            "sDefinitionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        GetProcessDefinitionResponse GetProcessDefinition(GetProcessDefinitionRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetProcessDefinitionEx) of message GetProcessDefinitionExRequest does not match the default value (GetProcessDefinitionExRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/GetProcessDefinitionEx", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/GetProcess" +
            "DefinitionExResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        GetProcessDefinitionExResponse GetProcessDefinitionEx(GetProcessDefinitionExRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetProcessStartData) of message GetProcessStartDataRequest does not match the default value (GetProcessStartDataRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/GetProcessStartData", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/GetProcess" +
            "StartDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        GetProcessStartDataResponse GetProcessStartData(GetProcessStartDataRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetProcessStatus) of message GetProcessStatusRequest does not match the default value (GetProcessStatusRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/GetProcessStatus", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/GetProcessSt" +
            "atusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        GetProcessStatusResponse GetProcessStatus(GetProcessStatusRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetWorkItemData) of message GetWorkItemDataRequest does not match the default value (GetWorkItemDataRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/GetWorkItemData", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/GetWorkItemDa" +
            "taResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        GetWorkItemDataResponse GetWorkItemData(GetWorkItemDataRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetWorkItemDetails) of message GetWorkItemDetailsRequest does not match the default value (GetWorkItemDetailsRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/GetWorkItemDetails", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/GetWorkItemD" +
            "etailsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        GetWorkItemDetailsResponse GetWorkItemDetails(GetWorkItemDetailsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ImportProcessDefinition) of message ImportProcessDefinitionRequest does not match the default value (ImportProcessDefinitionRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/ImportProcessDefinition", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/Import" +
            "ProcessDefinitionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        ImportProcessDefinitionResponse ImportProcessDefinition(ImportProcessDefinitionRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ListProcesses) of message ListProcessesRequest does not match the default value (ListProcessesRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/ListProcesses", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/ListProcess" +
            "esResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        ListProcessesResponse ListProcesses(ListProcessesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ListProcessHistory) of message ListProcessHistoryRequest does not match the default value (ListProcessHistoryRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/ListProcessHistory", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/ListProce" +
            "ssHistoryResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        ListProcessHistoryResponse ListProcessHistory(ListProcessHistoryRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ListWorkItems) of message ListWorkItemsRequest does not match the default value (ListWorkItemsRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/ListWorkItems", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/ListWorkItem" +
            "sResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        ListWorkItemsResponse ListWorkItems(ListWorkItemsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ListWorkItemsEx) of message ListWorkItemsExRequest does not match the default value (ListWorkItemsExRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/ListWorkItemsEx", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/ListWorkItem" +
            "sExResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        ListWorkItemsExResponse ListWorkItemsEx(ListWorkItemsExRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ReassignActivity) of message ReassignActivityRequest does not match the default value (ReassignActivityRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/ReassignActivity", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/ReassignAc" +
            "tivityResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        ReassignActivityResponse ReassignActivity(ReassignActivityRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ResumeProcess) of message ResumeProcessRequest does not match the default value (ResumeProcessRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/ResumeProcess", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/ResumeProces" +
            "sResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        ResumeProcessResponse ResumeProcess(ResumeProcessRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SendWorkItemForGroupReview) of message SendWorkItemForGroupReviewRequest does not match the default value (SendWorkItemForGroupReviewRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/SendWorkItemForGroupReview", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/Send" +
            "WorkItemForGroupReviewResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        SendWorkItemForGroupReviewResponse SendWorkItemForGroupReview(SendWorkItemForGroupReviewRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SendWorkItemForReview) of message SendWorkItemForReviewRequest does not match the default value (SendWorkItemForReviewRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/SendWorkItemForReview", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/SendWorkIte" +
            "mForReviewResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        SendWorkItemForReviewResponse SendWorkItemForReview(SendWorkItemForReviewRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SendWorkItemForSubmapReview) of message SendWorkItemForSubmapReviewRequest does not match the default value (SendWorkItemForSubmapReviewRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/SendWorkItemForSubmapReview", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/Send" +
            "WorkItemForSubmapReviewResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        SendWorkItemForSubmapReviewResponse SendWorkItemForSubmapReview(SendWorkItemForSubmapReviewRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SendWorkItemForUserReview) of message SendWorkItemForUserReviewRequest does not match the default value (SendWorkItemForUserReviewRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/SendWorkItemForUserReview", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/Send" +
            "WorkItemForUserReviewResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        SendWorkItemForUserReviewResponse SendWorkItemForUserReview(SendWorkItemForUserReviewRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (StartProcess) of message StartProcessRequest does not match the default value (StartProcessRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/StartProcess", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/StartProce" +
            "ssResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        StartProcessResponse StartProcess(StartProcessRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (StopProcess) of message StopProcessRequest does not match the default value (StopProcessRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/StopProcess", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/StopProcess" +
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        StopProcessResponse StopProcess(StopProcessRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SuspendProcess) of message SuspendProcessRequest does not match the default value (SuspendProcessRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/SuspendProcess", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/SuspendPro" +
            "cessResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        SuspendProcessResponse SuspendProcess(SuspendProcessRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateProcessData) of message UpdateProcessDataRequest does not match the default value (UpdateProcessDataRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/UpdateProcessData", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/Update" +
            "ProcessDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        UpdateProcessDataResponse UpdateProcessData(UpdateProcessDataRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateWorkItemData) of message UpdateWorkItemDataRequest does not match the default value (UpdateWorkItemDataRequest)
        [System.ServiceModel.OperationContractAttribute(Action="urn:WorkflowService.service.livelink.alravia.com/UpdateWorkItemData", ReplyAction="urn:WorkflowService.service.livelink.alravia.com/WorkflowService/UpdateW" +
            "orkItemDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject2))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject1))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceDataObject))]
        UpdateWorkItemDataResponse UpdateWorkItemData(UpdateWorkItemDataRequest request);
    }
}
