/*
 * Describes a search request on /StreamSearch that takes a query string q and an object type,
 * building on the common options in CommonSearchProperties. It implements IReturn for each
 * collection response type, so typed clients must name the response they expect. The route has no
 * path variables, so every field comes from the query string or the request body. The virtual
 * members let derived request types override them.
 */
using System;
using ServiceStack;
using ServiceStack.DataAnnotations;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// GET and POST share this type; with no {placeholders} in the route, TrimType, q, Id and
    /// RetrieveLoginIdForLocations are all bound from query or body.
    /// </summary>
    [Route("/StreamSearch", Verbs = "POST,GET")]
    public class TrimStreamSearch
    : CommonSearchProperties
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
        // A non-nullable enum, so a request that omits it leaves the default (zero) member of
        // BaseObjectTypes. IsRequired marks the metadata only.
        [ApiMember(Name = "TrimType", DataType = "string", IsRequired = true)]
        [ApiAllowableValues("TrimType", typeof(IXVEVO.GARROLOR.ServiceModel.BaseObjectTypes))]
        public BaseObjectTypes TrimType { get; set; }

        // The search text; the member is virtual, so a subclass can change how it is supplied.
        [ApiMember(Name = "q", DataType = "string", Description = "Enter a search query, e.g. 'all' to get all objects.",
            IsRequired = true)]
        public virtual String q { get; set; }

        // Optional string with an empty description in the metadata; it is null when the request
        // does not send it.
        [ApiMember(Name = "id", DataType = "string", IsRequired = false, Description = "")]
        public virtual String Id { get; set; }


        // Defaults to false when absent, so the login IDs for locations are returned only when a
        // request sets this to true.
        [ApiMember(Name = "RetrieveLoginIdForLocations", DataType = "boolean", IsRequired = false, Description = "")]
        public virtual bool RetrieveLoginIdForLocations { get; set; }

    }
}
