/*
 * Declares TrimPostSearch as a message type without a route or members. Its only role is to
 * implement IReturn for a long list of collection response types. Because one class implements
 * IReturn for many types, C# cannot infer the response type from an instance, so a typed client
 * call has to name the expected response type explicitly. TrimStackSearch and TrimStreamSearch
 * implement the same response interfaces and add their routes and fields.
 */
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Each IReturn&lt;T&gt; marks one response type this message can produce; which one is
    /// returned depends on the object type searched, not on anything in this class.
    /// </summary>
    public class TrimPostSearch : IReturn<ActionDefsResponse>, 
        IReturn<ActivitiesResponse>, 
        IReturn<AgendaItemsResponse>, 
        IReturn<AgendaItemTypesResponse>, 
        IReturn<AlertsResponse>, 
        IReturn<ArchiveEventsResponse>, 
        IReturn<AutoPartRulesResponse>, 
        IReturn<CensusCollectionResponse>, 
        IReturn<CheckinPlacesResponse>, 
        IReturn<CheckinStylesResponse>, 
        IReturn<ClassificationsResponse>, 
        IReturn<CommunicationsResponse>, 
        IReturn<ConsignmentsResponse>, 
        IReturn<ConsignmentApproversResponse>, 
        IReturn<ConsignmentIssuesResponse>, 
        IReturn<ConsignmentRejectionsResponse>, 
        IReturn<ConsignmentTemplatesResponse>, 
        IReturn<DocumentQueuesResponse>, 
        IReturn<ElectronicStoresResponse>, 
        IReturn<ExternalIconsResponse>, 
        IReturn<ExternalLinksResponse>, 
        IReturn<ExternalWorkflowsResponse>, 
        IReturn<ExternalWorkflowTasksResponse>, 
        IReturn<ExternalWorkflowTypesResponse>, 
        IReturn<FieldDefinitionsResponse>, 
        IReturn<HistoryCollectionResponse>, 
        IReturn<HoldsResponse>, 
        IReturn<HtmlLayoutsResponse>, 
        IReturn<JurisdictionsResponse>, 
        IReturn<KeywordsResponse>, 
        IReturn<LocationsResponse>, 
        IReturn<LookupItemsResponse>, 
        IReturn<LookupSetsResponse>, 
        IReturn<MailTemplatesResponse>, 
        IReturn<MeetingsResponse>, 
        IReturn<MeetingTypesResponse>, 
        IReturn<MetadataRulesResponse>, 
        IReturn<MinuteItemsResponse>, 
        IReturn<MinuteItemTypesResponse>, 
        IReturn<OfflineRecordsResponse>, 
        IReturn<OriginsResponse>, 
        IReturn<OriginHistorysResponse>, 
        IReturn<RecordsResponse>, 
        IReturn<RecordActionsResponse>, 
        IReturn<RecordTypesResponse>, 
        IReturn<ReportsResponse>, 
        IReturn<ReportBitmapsResponse>, 
        IReturn<RequestsResponse>, 
        IReturn<RevisionsResponse>, 
        IReturn<SavedSearchesResponse>, 
        IReturn<SchedulesResponse>, 
        IReturn<ScheduledTaskListResponse>, 
        IReturn<SearchFormsResponse>, 
        IReturn<SecurityCaveatsResponse>, 
        IReturn<SecurityGuidesResponse>, 
        IReturn<SecurityLevelsResponse>, 
        IReturn<SharePointItemsResponse>, 
        IReturn<SpacesResponse>, 
        IReturn<StopWordsResponse>, 
        IReturn<StorePoolsResponse>, 
        IReturn<TodoItemsResponse>, 
        IReturn<UserLabelsResponse>, 
        IReturn<WorkflowsResponse>, 
        IReturn<WorkflowTemplatesResponse>,
        IReturn<WorkingCopysResponse>,
        IReturn<ZipCodesResponse>    



    {
    }
    

}
