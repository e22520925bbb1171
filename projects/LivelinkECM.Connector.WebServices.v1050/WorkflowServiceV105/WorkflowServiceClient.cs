/*
 * WCF client proxy for the workflow SOAP service, built on ClientBase. Each WorkflowService
 * contract operation is implemented explicitly and hands its request message to the channel
 * through Common.ServiceCall.Run. Two public helpers, CreateProcess and GetProcessDefinition, sit
 * on top of those members. They pack loose arguments and the caller's token into a request
 * message, call through the interface, write the reply's token back into the ref argument, and
 * return the single body result. The session token therefore lives in the caller's variable, not
 * in the client, and each call should be given the value the previous call left there.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.WorkflowServiceV105
{
    /// <summary>
    /// Starts workflows.
    /// A reply without a token header keeps the token the call was made with (Mono's XmlSerializer formatter
    /// reads no reply headers).
    /// </summary>
    internal class WorkflowServiceClient : System.ServiceModel.ClientBase<WorkflowService>, WorkflowService
    {
        /// <summary>
        /// The endpoint is built from the binding and address the caller passes, not from a named
        /// configuration entry.
        /// </summary>
        public WorkflowServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// This is an explicit interface member, so it is reachable only through a WorkflowService
        /// reference, the way the helpers below reach their operations.
        /// </summary>
        AcceptWorkItemResponse WorkflowService.AcceptWorkItem(AcceptWorkItemRequest request)
        {
            // Channel is the ClientBase proxy for the contract. Passing a lambda lets
            // Common.ServiceCall.Run decide how the call is invoked, and Run's return value
            // becomes this method's result unchanged.
            return Common.ServiceCall.Run(() => Channel.AcceptWorkItem(request));
        }

        ArchiveProcessResponse WorkflowService.ArchiveProcess(ArchiveProcessRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.ArchiveProcess(request));
        }

        CompleteWorkItemResponse WorkflowService.CompleteWorkItem(CompleteWorkItemRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.CompleteWorkItem(request));
        }

        /// <summary>
        /// The public CreateProcess helper reaches this member through its interface cast.
        /// </summary>
        CreateProcessResponse WorkflowService.CreateProcess(CreateProcessRequest request)
        {
            // The reply from this call carries both the token header and the ProcessInstance
            // result that the helper unwraps.
            return Common.ServiceCall.Run(() => Channel.CreateProcess(request));
        }

        DelegateWorkItemResponse WorkflowService.DelegateWorkItem(DelegateWorkItemRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.DelegateWorkItem(request));
        }

        DeleteProcessResponse WorkflowService.DeleteProcess(DeleteProcessRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.DeleteProcess(request));
        }

        GetListProcessesResultsResponse WorkflowService.GetListProcessesResults(GetListProcessesResultsRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.GetListProcessesResults(request));
        }

        GetProcessDataResponse WorkflowService.GetProcessData(GetProcessDataRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.GetProcessData(request));
        }

        /// <summary>
        /// The public GetProcessDefinition helper calls this member the same way.
        /// </summary>
        GetProcessDefinitionResponse WorkflowService.GetProcessDefinition(GetProcessDefinitionRequest request)
        {
            // The reply returns the token header alongside the ProcessDefinition body result.
            return Common.ServiceCall.Run(() => Channel.GetProcessDefinition(request));
        }

        GetProcessDefinitionExResponse WorkflowService.GetProcessDefinitionEx(GetProcessDefinitionExRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.GetProcessDefinitionEx(request));
        }

        GetProcessStartDataResponse WorkflowService.GetProcessStartData(GetProcessStartDataRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.GetProcessStartData(request));
        }

        GetProcessStatusResponse WorkflowService.GetProcessStatus(GetProcessStatusRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.GetProcessStatus(request));
        }

        GetWorkItemDataResponse WorkflowService.GetWorkItemData(GetWorkItemDataRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.GetWorkItemData(request));
        }

        GetWorkItemDetailsResponse WorkflowService.GetWorkItemDetails(GetWorkItemDetailsRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.GetWorkItemDetails(request));
        }

        ImportProcessDefinitionResponse WorkflowService.ImportProcessDefinition(ImportProcessDefinitionRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.ImportProcessDefinition(request));
        }

        ListProcessesResponse WorkflowService.ListProcesses(ListProcessesRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.ListProcesses(request));
        }

        ListProcessHistoryResponse WorkflowService.ListProcessHistory(ListProcessHistoryRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.ListProcessHistory(request));
        }

        ListWorkItemsResponse WorkflowService.ListWorkItems(ListWorkItemsRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.ListWorkItems(request));
        }

        ListWorkItemsExResponse WorkflowService.ListWorkItemsEx(ListWorkItemsExRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.ListWorkItemsEx(request));
        }

        ReassignActivityResponse WorkflowService.ReassignActivity(ReassignActivityRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.ReassignActivity(request));
        }

        ResumeProcessResponse WorkflowService.ResumeProcess(ResumeProcessRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.ResumeProcess(request));
        }

        SendWorkItemForGroupReviewResponse WorkflowService.SendWorkItemForGroupReview(SendWorkItemForGroupReviewRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.SendWorkItemForGroupReview(request));
        }

        SendWorkItemForReviewResponse WorkflowService.SendWorkItemForReview(SendWorkItemForReviewRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.SendWorkItemForReview(request));
        }

        SendWorkItemForSubmapReviewResponse WorkflowService.SendWorkItemForSubmapReview(SendWorkItemForSubmapReviewRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.SendWorkItemForSubmapReview(request));
        }

        SendWorkItemForUserReviewResponse WorkflowService.SendWorkItemForUserReview(SendWorkItemForUserReviewRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.SendWorkItemForUserReview(request));
        }

        StartProcessResponse WorkflowService.StartProcess(StartProcessRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.StartProcess(request));
        }

        StopProcessResponse WorkflowService.StopProcess(StopProcessRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.StopProcess(request));
        }

        SuspendProcessResponse WorkflowService.SuspendProcess(SuspendProcessRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.SuspendProcess(request));
        }

        UpdateProcessDataResponse WorkflowService.UpdateProcessData(UpdateProcessDataRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.UpdateProcessData(request));
        }

        /// <summary>
        /// Like every member above, this only forwards its request. Each new contract operation
        /// needs its own explicit member in this same form.
        /// </summary>
        UpdateWorkItemDataResponse WorkflowService.UpdateWorkItemData(UpdateWorkItemDataRequest request)
        {
            // The request goes out as given, and whatever ServiceCall.Run yields comes back to the
            // caller.
            return Common.ServiceCall.Run(() => Channel.UpdateWorkItemData(request));
        }

        /// <summary>
        /// The token is passed by ref because the reply may carry a replacement. The attachments
        /// and appData arrays are forwarded as given, so null or empty arrays reach the serializer
        /// untouched.
        /// </summary>
        public ProcessInstance CreateProcess(ref OTAuthentication OTAuthentication, ProcessDefinition processDefinition, string processName, long[] attachments, ApplicationData[] appData)
        {
            // The cast selects the explicit interface member. Without it, the name resolves only
            // to this public five-parameter method.
            var retVal = ((WorkflowService)this).CreateProcess(new CreateProcessRequest { OTAuthentication = OTAuthentication, processDefinition = processDefinition, processName = processName, attachments = attachments, appData = appData });
            // Example: a call sent with token A whose reply header holds token B leaves the caller
            // holding B. A reply whose header is null leaves A in place.
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            // Only the body result is returned, and a null result passes straight through to the
            // caller.
            return retVal.CreateProcessResult;
        }

        /// <summary>
        /// Same shape as CreateProcess: mapID is sent as the single long body element, and the
        /// token is updated in place.
        /// </summary>
        public ProcessDefinition GetProcessDefinition(ref OTAuthentication OTAuthentication, long mapID)
        {
            // The interface cast is needed here for the same reason as in CreateProcess.
            var retVal = ((WorkflowService)this).GetProcessDefinition(new GetProcessDefinitionRequest { OTAuthentication = OTAuthentication, mapID = mapID });
            // The null-coalescing keeps the outgoing token whenever the reply brings no header.
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            // The ProcessDefinition from the reply body is returned as is, including null.
            return retVal.GetProcessDefinitionResult;
        }
    }
}
