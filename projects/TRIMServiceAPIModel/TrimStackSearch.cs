/*
 * Describes a POST search that runs a saved SearchStack against one object type named in the URL.
 * It inherits the shared search options from BaseTrimMainObjectSearch and implements IReturn for
 * each collection response type. Since many response types are declared, the caller chooses the
 * expected one, which should match the TrimType in the path.
 */
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// The route segment binds to TrimType; for example, a POST to /StackSearch/RecordRendition
    /// sets TrimType to the BaseObjectTypes member with that name.
    /// </summary>
    [Route("/StackSearch/{TrimType}", Verbs = "POST")]
    public class TrimStackSearch
    : BaseTrimMainObjectSearch
        , IReturn<ActionDefsResponse>
        , IReturn<ActivitiesResponse>
        , IReturn<AgendaItemsResponse>
        , IReturn<AgendaItemTypesResponse>
        , IReturn<AlertsResponse>
        , IReturn<ArchiveEventsResponse>
        , IReturn<AutoPartRulesResponse>
        , IReturn<CensusCollectionResponse>
        , IReturn<CheckinPlacesResponse>
        , IReturn<CheckinStylesResponse>
        , IReturn<ClassificationsResponse>
        , IReturn<CommunicationsResponse>
        , IReturn<ConsignmentsResponse>
        , IReturn<ConsignmentApproversResponse>
        , IReturn<ConsignmentIssuesResponse>
        , IReturn<ConsignmentRejectionsResponse>
        , IReturn<ConsignmentTemplatesResponse>
        , IReturn<DocumentQueuesResponse>
        , IReturn<ElectronicStoresResponse>
        , IReturn<ExternalIconsResponse>
        , IReturn<ExternalLinksResponse>
        , IReturn<ExternalWorkflowsResponse>
        , IReturn<ExternalWorkflowTasksResponse>
        , IReturn<ExternalWorkflowTypesResponse>
        , IReturn<FieldDefinitionsResponse>
        , IReturn<HistoryCollectionResponse>
        , IReturn<HoldsResponse>
        , IReturn<HtmlLayoutsResponse>
        , IReturn<JurisdictionsResponse>
        , IReturn<KeywordsResponse>
        , IReturn<LocationsResponse>
        , IReturn<LookupItemsResponse>
        , IReturn<LookupSetsResponse>
        , IReturn<MailTemplatesResponse>
        , IReturn<MeetingsResponse>
        , IReturn<MeetingTypesResponse>
        , IReturn<MetadataRulesResponse>
        , IReturn<MinuteItemsResponse>
        , IReturn<MinuteItemTypesResponse>
        , IReturn<OfflineRecordsResponse>
        , IReturn<OriginsResponse>
        , IReturn<OriginHistorysResponse>
        , IReturn<RecordsResponse>
        , IReturn<RecordActionsResponse>
        , IReturn<RecordTypesResponse>
        , IReturn<ReportsResponse>
        , IReturn<ReportBitmapsResponse>
        , IReturn<RequestsResponse>
        , IReturn<RevisionsResponse>
        , IReturn<SavedSearchesResponse>
        , IReturn<SchedulesResponse>
        , IReturn<ScheduledTaskListResponse>
        , IReturn<SearchFormsResponse>
        , IReturn<SecurityCaveatsResponse>
        , IReturn<SecurityGuidesResponse>
        , IReturn<SecurityLevelsResponse>
        , IReturn<SharePointItemsResponse>
        , IReturn<SpacesResponse>
        , IReturn<StopWordsResponse>
        , IReturn<StorePoolsResponse>
        , IReturn<TodoItemsResponse>
        , IReturn<UserLabelsResponse>
        , IReturn<WorkflowsResponse>
        , IReturn<WorkflowTemplatesResponse>
        , IReturn<WorkingCopysResponse>
        , IReturn<ZipCodesResponse>
    {
        // The search definition itself arrives in the POST body; it is marked required in the API
        // metadata, and the metadata suggests taking it from a SavedSearch.
        [ApiMember(Name = "stack", DataType = "object", Description = "The SearchStack object, usually fetched from the SavedSearch SearchDefinition property.",
            IsRequired = true, Verb = "POST")]
        public TrimSearchStack SearchStack { get; set; }


        // ParameterType path matches the {TrimType} segment of the route, and ApiAllowableValues
        // lists the BaseObjectTypes names as the accepted values.
        [ApiMember(Name = "TrimType", DataType = "string", IsRequired = true, ParameterType = "path", Verb = "POST")]
        [ApiAllowableValues("TrimType", typeof(BaseObjectTypes))]
        public BaseObjectTypes TrimType { get; set; }
    }
}
