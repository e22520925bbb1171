using System;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Object used to update or represent the search user options
    /// </summary>
	[DataContract]
	[Route("/UserOptions/Search", "POST")]
    [Api("Update Search")]
    public class SearchUserOptions
        : IUserOptions, IReturn<UserOptionsResponse>
	{
		/// <summary>
		/// Only the public properties marked DataMember are serialized under DataContract, so these
		/// backing fields never reach the wire by their own names. Each field is written both by
		/// its property setter and by its property getter.
		/// </summary>
		private TrimProperty<bool> _activityDueSearchIncludesAuthorization;
		private TrimProperty<bool> _activityDueSearchIncludesEscalated;
		private TrimProperty<bool> _alphaObjectSort;
		private TrimProperty<bool> _assigneeSearchIncludesDelegates;
		private TrimProperty<bool> _assigneeSearchIncludesGroups;
		private TrimProperty<bool> _assigneeSearchIncludesPosition;
		private TrimProperty<bool> _automaticallyViewRecords;
		private TrimProperty<bool> _defaultIncludesContent;
		private TrimProperty<bool> _defaultIncludesNotes;
		private TrimProperty<bool> _defaultIncludesNumber;
		private TrimProperty<bool> _defaultIncludesTitle;
		/// <summary>
		/// The four default-sort settings use TrimStringProperty rather than
		/// TrimProperty&lt;string&gt;. Their getters pass that type to setPropertyValue, so the
		/// field type and the getter's type argument must change together.
		/// </summary>
		private TrimStringProperty _defaultSortClassificationRecords;
		private TrimStringProperty _defaultSortClientMatters;
		private TrimStringProperty _defaultSortContainerContents;
		private TrimStringProperty _defaultSortMatterRecords;
		private TrimProperty<SearchEditor> _editor;
		private TrimProperty<bool> _includeAlternateWhenShowingFolderContents;
		private TrimProperty<bool> _includeLocationsByAddressReference;
		private TrimProperty<bool> _includeLocationsByProfileReference;
		/// <summary>
		/// This long field backs the only property in the class whose ApiMember is marked
		/// IsRequired = true. All the other settings are optional in the API description.
		/// </summary>
		private TrimProperty<long> _preferredDistance;
		private TrimProperty<GeographyDistanceUnit> _preferredGDU;
		private TrimProperty<SearchEditor> _recordEditor;
		private TrimProperty<ResultPostProcessingMethod> _resultPostProcessing;
		private TrimProperty<SearchStartPoint> _startPointDefault;
		private TrimProperty<DesktopStartStates> _startPointForContainers;
		private TrimProperty<DesktopStartStates> _startPointForDocuments;
		private TrimProperty<SearchStartPoint> _startPointForLocations;
		private TrimProperty<DesktopStartStates> _startPointRecordDefault;
		private TrimProperty<bool> _tempTableSecurityFiltering;
		private TrimProperty<bool> _unionForOrOptimization;
		private TrimProperty<bool> _useSameWindowWhenNavigating;

		/// <summary>
		/// Gets or sets the activity due search included authorization.
		/// </summary>
		/// <value>The activity due search included authorization.</value>
		[DataMember(Name = "SearchUserOptionsActivityDueSearchIncludesAuthorization")]
		[ApiMember(Name = "SearchUserOptionsActivityDueSearchIncludesAuthorization", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> ActivityDueSearchIncludesAuthorization
		{
			// The getter replaces the field with whatever setPropertyValue returns for the current
			// field and this PropertyIds key. A read can therefore change what the object holds,
			// and a value assigned through the setter comes back only in the form this call
			// returns. Every getter below repeats this pattern with its own PropertyIds key, and
			// that key must match the property.
			get { _activityDueSearchIncludesAuthorization = this.setPropertyValue<TrimProperty<bool>>(_activityDueSearchIncludesAuthorization, PropertyIds.SearchUserOptionsActivityDueSearchIncludesAuthorization); return _activityDueSearchIncludesAuthorization; }
			// The setter stores the reference as given, with no check. A null assigned here is
			// handed to setPropertyValue on the next read.
			set { _activityDueSearchIncludesAuthorization = value; }
		}

		/// <summary>
		/// Gets or sets the activity due search included escalated.
		/// </summary>
		/// <value>The activity due search included escalated.</value>
		[DataMember(Name = "SearchUserOptionsActivityDueSearchIncludesEscalated")]
		[ApiMember(Name = "SearchUserOptionsActivityDueSearchIncludesEscalated", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> ActivityDueSearchIncludesEscalated
		{
			// The PropertyIds key is named after the DataMember name. Keep the two in step if
			// either is renamed.
			get { _activityDueSearchIncludesEscalated = this.setPropertyValue<TrimProperty<bool>>(_activityDueSearchIncludesEscalated, PropertyIds.SearchUserOptionsActivityDueSearchIncludesEscalated); return _activityDueSearchIncludesEscalated; }
			set { _activityDueSearchIncludesEscalated = value; }
		}

		/// <summary>
		/// Gets or sets the alpha object sort.
		/// </summary>
		/// <value>The alpha object sort.</value>
		[DataMember(Name = "SearchUserOptionsAlphaObjectSort")]
		[ApiMember(Name = "SearchUserOptionsAlphaObjectSort", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> AlphaObjectSort
		{
			// The wire name "SearchUserOptionsAlphaObjectSort" is the class name plus the property
			// name. Renaming the C# property does not change the wire name, but editing the
			// DataMember Name breaks clients and services that already use it.
			get { _alphaObjectSort = this.setPropertyValue<TrimProperty<bool>>(_alphaObjectSort, PropertyIds.SearchUserOptionsAlphaObjectSort); return _alphaObjectSort; }
			set { _alphaObjectSort = value; }
		}

		/// <summary>
		/// Gets or sets the assignee search included delegates.
		/// </summary>
		/// <value>The assignee search included delegates.</value>
		[DataMember(Name = "SearchUserOptionsAssigneeSearchIncludesDelegates")]
		[ApiMember(Name = "SearchUserOptionsAssigneeSearchIncludesDelegates", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> AssigneeSearchIncludesDelegates
		{
			get { _assigneeSearchIncludesDelegates = this.setPropertyValue<TrimProperty<bool>>(_assigneeSearchIncludesDelegates, PropertyIds.SearchUserOptionsAssigneeSearchIncludesDelegates); return _assigneeSearchIncludesDelegates; }
			set { _assigneeSearchIncludesDelegates = value; }
		}

		/// <summary>
		/// Gets or sets the assignee search included groups.
		/// </summary>
		/// <value>The assignee search included groups.</value>
		[DataMember(Name = "SearchUserOptionsAssigneeSearchIncludesGroups")]
		[ApiMember(Name = "SearchUserOptionsAssigneeSearchIncludesGroups", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> AssigneeSearchIncludesGroups
		{
			get { _assigneeSearchIncludesGroups = this.setPropertyValue<TrimProperty<bool>>(_assigneeSearchIncludesGroups, PropertyIds.SearchUserOptionsAssigneeSearchIncludesGroups); return _assigneeSearchIncludesGroups; }
			set { _assigneeSearchIncludesGroups = value; }
		}

		/// <summary>
		/// Gets or sets the assignee search included position.
		/// </summary>
		/// <value>The assignee search included position.</value>
		[DataMember(Name = "SearchUserOptionsAssigneeSearchIncludesPosition")]
		[ApiMember(Name = "SearchUserOptionsAssigneeSearchIncludesPosition", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> AssigneeSearchIncludesPosition
		{
			get { _assigneeSearchIncludesPosition = this.setPropertyValue<TrimProperty<bool>>(_assigneeSearchIncludesPosition, PropertyIds.SearchUserOptionsAssigneeSearchIncludesPosition); return _assigneeSearchIncludesPosition; }
			set { _assigneeSearchIncludesPosition = value; }
		}

		/// <summary>
		/// Gets or sets the automatically view records.
		/// </summary>
		/// <value>The automatically view records.</value>
		[DataMember(Name = "SearchUserOptionsAutomaticallyViewRecords")]
		[ApiMember(Name = "SearchUserOptionsAutomaticallyViewRecords", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> AutomaticallyViewRecords
		{
			get { _automaticallyViewRecords = this.setPropertyValue<TrimProperty<bool>>(_automaticallyViewRecords, PropertyIds.SearchUserOptionsAutomaticallyViewRecords); return _automaticallyViewRecords; }
			set { _automaticallyViewRecords = value; }
		}

		/// <summary>
		/// Gets or sets the default includes content.
		/// </summary>
		/// <value>The default includes content.</value>
		[DataMember(Name = "SearchUserOptionsDefaultIncludesContent")]
		[ApiMember(Name = "SearchUserOptionsDefaultIncludesContent", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> DefaultIncludesContent
		{
			get { _defaultIncludesContent = this.setPropertyValue<TrimProperty<bool>>(_defaultIncludesContent, PropertyIds.SearchUserOptionsDefaultIncludesContent); return _defaultIncludesContent; }
			set { _defaultIncludesContent = value; }
		}

		/// <summary>
		/// Gets or sets the default includes notes.
		/// </summary>
		/// <value>The default includes notes.</value>
		[DataMember(Name = "SearchUserOptionsDefaultIncludesNotes")]
		[ApiMember(Name = "SearchUserOptionsDefaultIncludesNotes", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> DefaultIncludesNotes
		{
			get { _defaultIncludesNotes = this.setPropertyValue<TrimProperty<bool>>(_defaultIncludesNotes, PropertyIds.SearchUserOptionsDefaultIncludesNotes); return _defaultIncludesNotes; }
			set { _defaultIncludesNotes = value; }
		}

		/// <summary>
		/// Gets or sets the default includes number.
		/// </summary>
		/// <value>The default includes number.</value>
		[DataMember(Name = "SearchUserOptionsDefaultIncludesNumber")]
		[ApiMember(Name = "SearchUserOptionsDefaultIncludesNumber", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> DefaultIncludesNumber
		{
			get { _defaultIncludesNumber = this.setPropertyValue<TrimProperty<bool>>(_defaultIncludesNumber, PropertyIds.SearchUserOptionsDefaultIncludesNumber); return _defaultIncludesNumber; }
			set { _defaultIncludesNumber = value; }
		}

		/// <summary>
		/// Gets or sets the default includes title.
		/// </summary>
		/// <value>The default includes title.</value>
		[DataMember(Name = "SearchUserOptionsDefaultIncludesTitle")]
		[ApiMember(Name = "SearchUserOptionsDefaultIncludesTitle", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> DefaultIncludesTitle
		{
			get { _defaultIncludesTitle = this.setPropertyValue<TrimProperty<bool>>(_defaultIncludesTitle, PropertyIds.SearchUserOptionsDefaultIncludesTitle); return _defaultIncludesTitle; }
			set { _defaultIncludesTitle = value; }
		}

		/// <summary>
		/// Gets or sets the default sort classification records.
		/// </summary>
		/// <value>The default sort classification records.</value>
		[DataMember(Name = "SearchUserOptionsDefaultSortClassificationRecords")]
		[ApiMember(Name = "SearchUserOptionsDefaultSortClassificationRecords", DataType = "string", IsRequired = false)]
		public TrimStringProperty DefaultSortClassificationRecords
		{
			// The ApiMember describes this value as a "string" even though the property type is
			// TrimStringProperty. Callers of the service see only the string form.
			get { _defaultSortClassificationRecords = this.setPropertyValue<TrimStringProperty>(_defaultSortClassificationRecords, PropertyIds.SearchUserOptionsDefaultSortClassificationRecords); return _defaultSortClassificationRecords; }
			set { _defaultSortClassificationRecords = value; }
		}

		/// <summary>
		/// Gets or sets the default sort client matters.
		/// </summary>
		/// <value>The default sort client matters.</value>
		[DataMember(Name = "SearchUserOptionsDefaultSortClientMatters")]
		[ApiMember(Name = "SearchUserOptionsDefaultSortClientMatters", DataType = "string", IsRequired = false)]
		public TrimStringProperty DefaultSortClientMatters
		{
			get { _defaultSortClientMatters = this.setPropertyValue<TrimStringProperty>(_defaultSortClientMatters, PropertyIds.SearchUserOptionsDefaultSortClientMatters); return _defaultSortClientMatters; }
			set { _defaultSortClientMatters = value; }
		}

		/// <summary>
		/// Gets or sets the default sort container contents.
		/// </summary>
		/// <value>The default sort container contents.</value>
		[DataMember(Name = "SearchUserOptionsDefaultSortContainerContents")]
		[ApiMember(Name = "SearchUserOptionsDefaultSortContainerContents", DataType = "string", IsRequired = false)]
		public TrimStringProperty DefaultSortContainerContents
		{
			get { _defaultSortContainerContents = this.setPropertyValue<TrimStringProperty>(_defaultSortContainerContents, PropertyIds.SearchUserOptionsDefaultSortContainerContents); return _defaultSortContainerContents; }
			set { _defaultSortContainerContents = value; }
		}

		/// <summary>
		/// Gets or sets the default sort matter records.
		/// </summary>
		/// <value>The default sort matter records.</value>
		[DataMember(Name = "SearchUserOptionsDefaultSortMatterRecords")]
		[ApiMember(Name = "SearchUserOptionsDefaultSortMatterRecords", DataType = "string", IsRequired = false)]
		public TrimStringProperty DefaultSortMatterRecords
		{
			get { _defaultSortMatterRecords = this.setPropertyValue<TrimStringProperty>(_defaultSortMatterRecords, PropertyIds.SearchUserOptionsDefaultSortMatterRecords); return _defaultSortMatterRecords; }
			set { _defaultSortMatterRecords = value; }
		}

		/// <summary>
		/// Gets or sets the editor indicating the view to use for search results.
		/// </summary>
		/// <value>The editor.</value>
		[DataMember(Name = "SearchUserOptionsEditor")]
		[ApiMember(Name = "SearchUserOptionsEditor", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("SearchUserOptionsEditor", typeof(SearchEditor))]
		public TrimProperty<SearchEditor> Editor
		{
			// ApiAllowableValues lists the members of SearchEditor as the accepted values, and
			// ApiMember gives the type as "string". Adding or renaming enum members changes which
			// text the route accepts.
			get { _editor = this.setPropertyValue<TrimProperty<SearchEditor>>(_editor, PropertyIds.SearchUserOptionsEditor); return _editor; }
			set { _editor = value; }
		}

		/// <summary>
		/// Gets or sets the include alternate when showing folder contents.
		/// </summary>
		/// <value>The include alternate when showing folder contents.</value>
		[DataMember(Name = "SearchUserOptionsIncludeAlternateWhenShowingFolderContents")]
		[ApiMember(Name = "SearchUserOptionsIncludeAlternateWhenShowingFolderContents", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> IncludeAlternateWhenShowingFolderContents
		{
			get { _includeAlternateWhenShowingFolderContents = this.setPropertyValue<TrimProperty<bool>>(_includeAlternateWhenShowingFolderContents, PropertyIds.SearchUserOptionsIncludeAlternateWhenShowingFolderContents); return _includeAlternateWhenShowingFolderContents; }
			set { _includeAlternateWhenShowingFolderContents = value; }
		}

		/// <summary>
		/// Gets or sets the include locations by address reference.
		/// </summary>
		/// <value>The include locations by address reference.</value>
		[DataMember(Name = "SearchUserOptionsIncludeLocationsByAddressReference")]
		[ApiMember(Name = "SearchUserOptionsIncludeLocationsByAddressReference", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> IncludeLocationsByAddressReference
		{
			get { _includeLocationsByAddressReference = this.setPropertyValue<TrimProperty<bool>>(_includeLocationsByAddressReference, PropertyIds.SearchUserOptionsIncludeLocationsByAddressReference); return _includeLocationsByAddressReference; }
			set { _includeLocationsByAddressReference = value; }
		}

		/// <summary>
		/// Gets or sets the include locations by profile reference.
		/// </summary>
		/// <value>The include locations by profile reference.</value>
		[DataMember(Name = "SearchUserOptionsIncludeLocationsByProfileReference")]
		[ApiMember(Name = "SearchUserOptionsIncludeLocationsByProfileReference", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> IncludeLocationsByProfileReference
		{
			get { _includeLocationsByProfileReference = this.setPropertyValue<TrimProperty<bool>>(_includeLocationsByProfileReference, PropertyIds.SearchUserOptionsIncludeLocationsByProfileReference); return _includeLocationsByProfileReference; }
			set { _includeLocationsByProfileReference = value; }
		}

		/// <summary>
		/// Gets or sets the preferred distance.
		/// </summary>
		/// <value>The preferred distance.</value>
		[DataMember(Name = "SearchUserOptionsPreferredDistance")]
		[ApiMember(Name = "SearchUserOptionsPreferredDistance", DataType = "integer", IsRequired = true)]
		public TrimProperty<long> PreferredDistance
		{
			// The ApiMember marks this setting as required (IsRequired = true), so it is the one
			// value in this class that the API documentation asks callers to supply on every post.
			get { _preferredDistance = this.setPropertyValue<TrimProperty<long>>(_preferredDistance, PropertyIds.SearchUserOptionsPreferredDistance); return _preferredDistance; }
			set { _preferredDistance = value; }
		}

		/// <summary>
		/// Gets or sets the preferred GDU.
		/// </summary>
		/// <value>The preferred GDU.</value>
		[DataMember(Name = "SearchUserOptionsPreferredGDU")]
		[ApiMember(Name = "SearchUserOptionsPreferredGDU", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("SearchUserOptionsPreferredGDU", typeof(GeographyDistanceUnit))]
		public TrimProperty<GeographyDistanceUnit> PreferredGDU
		{
			// GDU is the property's own name. The allowed values come from GeographyDistanceUnit,
			// described as strings in the API.
			get { _preferredGDU = this.setPropertyValue<TrimProperty<GeographyDistanceUnit>>(_preferredGDU, PropertyIds.SearchUserOptionsPreferredGDU); return _preferredGDU; }
			set { _preferredGDU = value; }
		}

		/// <summary>
		/// Gets or sets the editor indicating the view to use for an individual record.
		/// </summary>
		/// <value>The editor.</value>
		[DataMember(Name = "SearchUserOptionsRecordEditor")]
		[ApiMember(Name = "SearchUserOptionsRecordEditor", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("SearchUserOptionsRecordEditor", typeof(SearchEditor))]
		public TrimProperty<SearchEditor> RecordEditor
		{
			// This shares the SearchEditor type with Editor but reads a separate key,
			// SearchUserOptionsRecordEditor. Editor sets the view for search results and this one
			// sets the view for an individual record, so the two must not be merged.
			get { _recordEditor = this.setPropertyValue<TrimProperty<SearchEditor>>(_recordEditor, PropertyIds.SearchUserOptionsRecordEditor); return _recordEditor; }
			set { _recordEditor = value; }
		}

		/// <summary>
		/// Gets or sets the post-processing option to use on search result sets.
		/// </summary>
		/// <value>The result post processing.</value>
		[DataMember(Name = "SearchUserOptionsResultPostProcessing")]
		[ApiMember(Name = "SearchUserOptionsResultPostProcessing", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("SearchUserOptionsResultPostProcessing", typeof(ResultPostProcessingMethod))]
		public TrimProperty<ResultPostProcessingMethod> ResultPostProcessing
		{
			// The allowed values are the members of ResultPostProcessingMethod, exposed as text in
			// the API description.
			get { _resultPostProcessing = this.setPropertyValue<TrimProperty<ResultPostProcessingMethod>>(_resultPostProcessing, PropertyIds.SearchUserOptionsResultPostProcessing); return _resultPostProcessing; }
			set { _resultPostProcessing = value; }
		}

		/// <summary>
		/// Gets or sets the start point default.
		/// </summary>
		/// <value>The start point default.</value>
		[DataMember(Name = "SearchUserOptionsStartPointDefault")]
		[ApiMember(Name = "SearchUserOptionsStartPointDefault", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("SearchUserOptionsStartPointDefault", typeof(SearchStartPoint))]
		public TrimProperty<SearchStartPoint> StartPointDefault
		{
			// StartPointDefault and StartPointForLocations use SearchStartPoint, while the record,
			// container and document start points use DesktopStartStates. The enum type differs
			// between these groups, so values cannot be copied between them unchanged.
			get { _startPointDefault = this.setPropertyValue<TrimProperty<SearchStartPoint>>(_startPointDefault, PropertyIds.SearchUserOptionsStartPointDefault); return _startPointDefault; }
			set { _startPointDefault = value; }
		}

		/// <summary>
		/// Gets or sets the start point for containers.
		/// </summary>
		/// <value>The start point for containers.</value>
		[DataMember(Name = "SearchUserOptionsStartPointForContainers")]
		[ApiMember(Name = "SearchUserOptionsStartPointForContainers", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("SearchUserOptionsStartPointForContainers", typeof(DesktopStartStates))]
		public TrimProperty<DesktopStartStates> StartPointForContainers
		{
			// This property is typed DesktopStartStates, not SearchStartPoint. The allowed-values
			// list follows that type.
			get { _startPointForContainers = this.setPropertyValue<TrimProperty<DesktopStartStates>>(_startPointForContainers, PropertyIds.SearchUserOptionsStartPointForContainers); return _startPointForContainers; }
			set { _startPointForContainers = value; }
		}

		/// <summary>
		/// Gets or sets the start point for documents.
		/// </summary>
		/// <value>The start point for documents.</value>
		[DataMember(Name = "SearchUserOptionsStartPointForDocuments")]
		[ApiMember(Name = "SearchUserOptionsStartPointForDocuments", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("SearchUserOptionsStartPointForDocuments", typeof(DesktopStartStates))]
		public TrimProperty<DesktopStartStates> StartPointForDocuments
		{
			get { _startPointForDocuments = this.setPropertyValue<TrimProperty<DesktopStartStates>>(_startPointForDocuments, PropertyIds.SearchUserOptionsStartPointForDocuments); return _startPointForDocuments; }
			set { _startPointForDocuments = value; }
		}

		/// <summary>
		/// Gets or sets the start point for locations.
		/// </summary>
		/// <value>The start point for locations.</value>
		[DataMember(Name = "SearchUserOptionsStartPointForLocations")]
		[ApiMember(Name = "SearchUserOptionsStartPointForLocations", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("SearchUserOptionsStartPointForLocations", typeof(SearchStartPoint))]
		public TrimProperty<SearchStartPoint> StartPointForLocations
		{
			get { _startPointForLocations = this.setPropertyValue<TrimProperty<SearchStartPoint>>(_startPointForLocations, PropertyIds.SearchUserOptionsStartPointForLocations); return _startPointForLocations; }
			set { _startPointForLocations = value; }
		}

		/// <summary>
		/// Gets or sets the start point record default.
		/// </summary>
		/// <value>The start point record default.</value>
		[DataMember(Name = "SearchUserOptionsStartPointRecordDefault")]
		[ApiMember(Name = "SearchUserOptionsStartPointRecordDefault", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("SearchUserOptionsStartPointRecordDefault", typeof(DesktopStartStates))]
		public TrimProperty<DesktopStartStates> StartPointRecordDefault
		{
			// This record default is typed DesktopStartStates, unlike StartPointDefault, which is
			// typed SearchStartPoint.
			get { _startPointRecordDefault = this.setPropertyValue<TrimProperty<DesktopStartStates>>(_startPointRecordDefault, PropertyIds.SearchUserOptionsStartPointRecordDefault); return _startPointRecordDefault; }
			set { _startPointRecordDefault = value; }
		}

		/// <summary>
		/// Gets or sets the temp table security filtering.
		/// </summary>
		/// <value>The temp table security filtering.</value>
		[DataMember(Name = "SearchUserOptionsTempTableSecurityFiltering")]
		[ApiMember(Name = "SearchUserOptionsTempTableSecurityFiltering", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> TempTableSecurityFiltering
		{
			// This is a plain boolean flag. Reading it goes through setPropertyValue like every
			// other setting.
			get { _tempTableSecurityFiltering = this.setPropertyValue<TrimProperty<bool>>(_tempTableSecurityFiltering, PropertyIds.SearchUserOptionsTempTableSecurityFiltering); return _tempTableSecurityFiltering; }
			set { _tempTableSecurityFiltering = value; }
		}

		/// <summary>
		/// Gets or sets the union for or optimization.
		/// </summary>
		/// <value>The union for or optimization.</value>
		[DataMember(Name = "SearchUserOptionsUnionForOrOptimization")]
		[ApiMember(Name = "SearchUserOptionsUnionForOrOptimization", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> UnionForOrOptimization
		{
			get { _unionForOrOptimization = this.setPropertyValue<TrimProperty<bool>>(_unionForOrOptimization, PropertyIds.SearchUserOptionsUnionForOrOptimization); return _unionForOrOptimization; }
			set { _unionForOrOptimization = value; }
		}

		/// <summary>
		/// Gets or sets the use same window when navigating.
		/// </summary>
		/// <value>The use same window when navigating.</value>
		[DataMember(Name = "SearchUserOptionsUseSameWindowWhenNavigating")]
		[ApiMember(Name = "SearchUserOptionsUseSameWindowWhenNavigating", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> UseSameWindowWhenNavigating
		{
			// As with every setting here, a get followed by a set replaces whatever
			// setPropertyValue produced. The last assignment wins.
			get { _useSameWindowWhenNavigating = this.setPropertyValue<TrimProperty<bool>>(_useSameWindowWhenNavigating, PropertyIds.SearchUserOptionsUseSameWindowWhenNavigating); return _useSameWindowWhenNavigating; }
			set { _useSameWindowWhenNavigating = value; }
		}
	}
}
