using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
    /// <summary>
    /// Represents a documentsearch prediction request
    /// Discriminator: null
    /// </summary>
    [DataContract]
    public class PredictionRequest
    {
        /// <summary>
        /// Optional flags for list (GET /folders format)
        /// Default: None
        /// The default value for enum ListFlags when not specified is None
        /// </summary>
        /// <value>Optional flags for list (GET /folders format) Default: None</value>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ListFlagsEnum
        {
            /// <summary>
            /// Enum None for value: None
            /// </summary>
            [EnumMember(Value = "None")]
            None = 1,

            /// <summary>
            /// Enum Raw for value: Raw
            /// </summary>
            [EnumMember(Value = "Raw")]
            Raw = 2,

            /// <summary>
            /// Enum FoldersOnly for value: FoldersOnly
            /// </summary>
            [EnumMember(Value = "FoldersOnly")]
            FoldersOnly = 3,

            /// <summary>
            /// Enum IncludeDeleted for value: IncludeDeleted
            /// </summary>
            [EnumMember(Value = "IncludeDeleted")]
            IncludeDeleted = 4,

            /// <summary>
            /// Enum Documents for value: Documents
            /// </summary>
            [EnumMember(Value = "Documents")]
            Documents = 5,

            /// <summary>
            /// Enum Emails for value: Emails
            /// </summary>
            [EnumMember(Value = "Emails")]
            Emails = 6,

            /// <summary>
            /// Enum SharedSpaces for value: SharedSpaces
            /// </summary>
            [EnumMember(Value = "SharedSpaces")]
            SharedSpaces = 7,

            /// <summary>
            /// Enum IncludeShell for value: IncludeShell
            /// </summary>
            [EnumMember(Value = "IncludeShell")]
            IncludeShell = 8,

            /// <summary>
            /// Enum FilterWS for value: FilterWS
            /// </summary>
            [EnumMember(Value = "FilterWS")]
            FilterWS = 9,

            /// <summary>
            /// Enum FilterSharedSpaces for value: FilterSharedSpaces
            /// </summary>
            [EnumMember(Value = "FilterSharedSpaces")]
            FilterSharedSpaces = 10,

            /// <summary>
            /// Enum ByteSize for value: ByteSize
            /// </summary>
            [EnumMember(Value = "ByteSize")]
            ByteSize = 11,

            /// <summary>
            /// Enum CheckedOutOnly for value: CheckedOutOnly
            /// </summary>
            [EnumMember(Value = "CheckedOutOnly")]
            CheckedOutOnly = 12,

            /// <summary>
            /// Enum AllowDeleted for value: AllowDeleted
            /// </summary>
            [EnumMember(Value = "AllowDeleted")]
            AllowDeleted = 13,

            /// <summary>
            /// Enum FilterSharedSpaceEnvelopes for value: FilterSharedSpaceEnvelopes
            /// </summary>
            [EnumMember(Value = "FilterSharedSpaceEnvelopes")]
            FilterSharedSpaceEnvelopes = 14,

            /// <summary>
            /// Enum SkipUpdateSave for value: SkipUpdateSave
            /// </summary>
            [EnumMember(Value = "SkipUpdateSave")]
            SkipUpdateSave = 15,

            /// <summary>
            /// Enum SkipJumboFolderCheck for value: SkipJumboFolderCheck
            /// </summary>
            [EnumMember(Value = "SkipJumboFolderCheck")]
            SkipJumboFolderCheck = 16,

            /// <summary>
            /// Enum ValidateWorkspaces for value: ValidateWorkspaces
            /// </summary>
            [EnumMember(Value = "ValidateWorkspaces")]
            ValidateWorkspaces = 17,

            /// <summary>
            /// Enum SkipCabinetInbox for value: SkipCabinetInbox
            /// </summary>
            [EnumMember(Value = "SkipCabinetInbox")]
            SkipCabinetInbox = 18,

            /// <summary>
            /// Enum NoHiddenGroups for value: NoHiddenGroups
            /// </summary>
            [EnumMember(Value = "NoHiddenGroups")]
            NoHiddenGroups = 19
        }

        /// <summary>
        /// Optional flags for list (GET /folders format)
        /// Default: None
        /// </summary>
        /// <value>Optional flags for list (GET /folders format) Default: None</value>
        [DataMember(Name = "ListFlags", EmitDefaultValue = false)]
        public ListFlagsEnum? ListFlags { get; set; }

        /// <summary>
        /// Defines FilterType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum FilterTypeEnum
        {
        /// <summary>
        /// Enum None for value: None
        /// </summary>
        [EnumMember(Value = "None")]
        None = 1,
        /// <summary>
        /// Enum IncludeOnly for value: IncludeOnly
        /// </summary>
        [EnumMember(Value = "IncludeOnly")]
        IncludeOnly = 2,
        /// <summary>
        /// Enum Exclude for value: Exclude
        /// </summary>
        [EnumMember(Value = "Exclude")]
        Exclude = 3,
        /// <summary>
        /// Enum ExcludeForce for value: ExcludeForce
        /// </summary>
        [EnumMember(Value = "ExcludeForce")]
        ExcludeForce = 4
    }

        /// <summary>
        /// Gets or Sets FilterType
        /// The default value for enum FilterType when not specified is None
        /// </summary>
        [DataMember(Name = "FilterType", EmitDefaultValue = false)]
        public FilterTypeEnum? FilterType { get; set; }

        /// <summary>
        /// Defines SearchFlags
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum SearchFlagsEnum
        {
        /// <summary>
        /// Enum FlagsZero for value: FlagsZero
        /// </summary>
        [EnumMember(Value = "FlagsZero")]
        FlagsZero = 1,
        /// <summary>
        /// Enum Zero for value: Zero
        /// </summary>
        [EnumMember(Value = "Zero")]
        Zero = 2,
        /// <summary>
        /// Enum None for value: None
        /// </summary>
        [EnumMember(Value = "None")]
        None = 3,
        /// <summary>
        /// Enum FlagsStartFullResult for value: FlagsStartFullResult
        /// </summary>
        [EnumMember(Value = "FlagsStartFullResult")]
        FlagsStartFullResult = 4,
        /// <summary>
        /// Enum StartFullResult for value: StartFullResult
        /// </summary>
        [EnumMember(Value = "StartFullResult")]
        StartFullResult = 5,
        /// <summary>
        /// Enum FlagsNdMirror for value: FlagsNdMirror
        /// </summary>
        [EnumMember(Value = "FlagsNdMirror")]
        FlagsNdMirror = 6,
        /// <summary>
        /// Enum FlagsNdMirrorDeleted for value: FlagsNdMirrorDeleted
        /// </summary>
        [EnumMember(Value = "FlagsNdMirrorDeleted")]
        FlagsNdMirrorDeleted = 7,
        /// <summary>
        /// Enum FlagsAllowWorkspace for value: FlagsAllowWorkspace
        /// </summary>
        [EnumMember(Value = "FlagsAllowWorkspace")]
        FlagsAllowWorkspace = 8,
        /// <summary>
        /// Enum AllowWorkspace for value: AllowWorkspace
        /// </summary>
        [EnumMember(Value = "AllowWorkspace")]
        AllowWorkspace = 9,
        /// <summary>
        /// Enum FlagsForceAlt for value: FlagsForceAlt
        /// </summary>
        [EnumMember(Value = "FlagsForceAlt")]
        FlagsForceAlt = 10,
        /// <summary>
        /// Enum SubdocumentSearch for value: SubdocumentSearch
        /// </summary>
        [EnumMember(Value = "SubdocumentSearch")]
        SubdocumentSearch = 11,
        /// <summary>
        /// Enum FullUrl for value: FullUrl
        /// </summary>
        [EnumMember(Value = "FullUrl")]
        FullUrl = 12,
        /// <summary>
        /// Enum FlagsReturnExpandedTeaser for value: FlagsReturnExpandedTeaser
        /// </summary>
        [EnumMember(Value = "FlagsReturnExpandedTeaser")]
        FlagsReturnExpandedTeaser = 13,
        /// <summary>
        /// Enum FlagsIncludeVersionInResults for value: FlagsIncludeVersionInResults
        /// </summary>
        [EnumMember(Value = "FlagsIncludeVersionInResults")]
        FlagsIncludeVersionInResults = 14,
        /// <summary>
        /// Enum SearchVersions for value: SearchVersions
        /// </summary>
        [EnumMember(Value = "SearchVersions")]
        SearchVersions = 15,
        /// <summary>
        /// Enum FlagsSortModDate for value: FlagsSortModDate
        /// </summary>
        [EnumMember(Value = "FlagsSortModDate")]
        FlagsSortModDate = 16,
        /// <summary>
        /// Enum FlagsSortTitle for value: FlagsSortTitle
        /// </summary>
        [EnumMember(Value = "FlagsSortTitle")]
        FlagsSortTitle = 17,
        /// <summary>
        /// Enum FlagsSortRank for value: FlagsSortRank
        /// </summary>
        [EnumMember(Value = "FlagsSortRank")]
        FlagsSortRank = 18,
        /// <summary>
        /// Enum FlagsSpellSuggest for value: FlagsSpellSuggest
        /// </summary>
        [EnumMember(Value = "FlagsSpellSuggest")]
        FlagsSpellSuggest = 19,
        /// <summary>
        /// Enum SpellSuggest for value: SpellSuggest
        /// </summary>
        [EnumMember(Value = "SpellSuggest")]
        SpellSuggest = 20,
        /// <summary>
        /// Enum FlagsLemmatize for value: FlagsLemmatize
        /// </summary>
        [EnumMember(Value = "FlagsLemmatize")]
        FlagsLemmatize = 21,
        /// <summary>
        /// Enum Lemmatize for value: Lemmatize
        /// </summary>
        [EnumMember(Value = "Lemmatize")]
        Lemmatize = 22,
        /// <summary>
        /// Enum FlagsNavigate for value: FlagsNavigate
        /// </summary>
        [EnumMember(Value = "FlagsNavigate")]
        FlagsNavigate = 23,
        /// <summary>
        /// Enum Navigate for value: Navigate
        /// </summary>
        [EnumMember(Value = "Navigate")]
        Navigate = 24,
        /// <summary>
        /// Enum FlagsSortAscending for value: FlagsSortAscending
        /// </summary>
        [EnumMember(Value = "FlagsSortAscending")]
        FlagsSortAscending = 25,
        /// <summary>
        /// Enum FlagsSortDescending for value: FlagsSortDescending
        /// </summary>
        [EnumMember(Value = "FlagsSortDescending")]
        FlagsSortDescending = 26,
        /// <summary>
        /// Enum FlagsSortPersonalize for value: FlagsSortPersonalize
        /// </summary>
        [EnumMember(Value = "FlagsSortPersonalize")]
        FlagsSortPersonalize = 27,
        /// <summary>
        /// Enum FlagsNavOnly for value: FlagsNavOnly
        /// </summary>
        [EnumMember(Value = "FlagsNavOnly")]
        FlagsNavOnly = 28,
        /// <summary>
        /// Enum NavOnly for value: NavOnly
        /// </summary>
        [EnumMember(Value = "NavOnly")]
        NavOnly = 29,
        /// <summary>
        /// Enum FlagsNeedDocVec for value: FlagsNeedDocVec
        /// </summary>
        [EnumMember(Value = "FlagsNeedDocVec")]
        FlagsNeedDocVec = 30,
        /// <summary>
        /// Enum NeedDocVec for value: NeedDocVec
        /// </summary>
        [EnumMember(Value = "NeedDocVec")]
        NeedDocVec = 31,
        /// <summary>
        /// Enum FlagsFindSimilar for value: FlagsFindSimilar
        /// </summary>
        [EnumMember(Value = "FlagsFindSimilar")]
        FlagsFindSimilar = 32,
        /// <summary>
        /// Enum FindSimilar for value: FindSimilar
        /// </summary>
        [EnumMember(Value = "FindSimilar")]
        FindSimilar = 33,
        /// <summary>
        /// Enum FlagsWorkSpaceFilter for value: FlagsWorkSpaceFilter
        /// </summary>
        [EnumMember(Value = "FlagsWorkSpaceFilter")]
        FlagsWorkSpaceFilter = 34,
        /// <summary>
        /// Enum WorkSpaceFilter for value: WorkSpaceFilter
        /// </summary>
        [EnumMember(Value = "WorkSpaceFilter")]
        WorkSpaceFilter = 35,
        /// <summary>
        /// Enum FlagsSystemSearch for value: FlagsSystemSearch
        /// </summary>
        [EnumMember(Value = "FlagsSystemSearch")]
        FlagsSystemSearch = 36,
        /// <summary>
        /// Enum SystemSearch for value: SystemSearch
        /// </summary>
        [EnumMember(Value = "SystemSearch")]
        SystemSearch = 37,
        /// <summary>
        /// Enum FlagsUserProvidedAcl for value: FlagsUserProvidedAcl
        /// </summary>
        [EnumMember(Value = "FlagsUserProvidedAcl")]
        FlagsUserProvidedAcl = 38,
        /// <summary>
        /// Enum FlagsTolerantOfSlowResults for value: FlagsTolerantOfSlowResults
        /// </summary>
        [EnumMember(Value = "FlagsTolerantOfSlowResults")]
        FlagsTolerantOfSlowResults = 39,
        /// <summary>
        /// Enum TolerantOfSlowResults for value: TolerantOfSlowResults
        /// </summary>
        [EnumMember(Value = "TolerantOfSlowResults")]
        TolerantOfSlowResults = 40,
        /// <summary>
        /// Enum FlagsSortEmailId for value: FlagsSortEmailId
        /// </summary>
        [EnumMember(Value = "FlagsSortEmailId")]
        FlagsSortEmailId = 41,
        /// <summary>
        /// Enum FlagsHighlight for value: FlagsHighlight
        /// </summary>
        [EnumMember(Value = "FlagsHighlight")]
        FlagsHighlight = 42,
        /// <summary>
        /// Enum Highlight for value: Highlight
        /// </summary>
        [EnumMember(Value = "Highlight")]
        Highlight = 43,
        /// <summary>
        /// Enum FullShards for value: FullShards
        /// </summary>
        [EnumMember(Value = "FullShards")]
        FullShards = 44,
        /// <summary>
        /// Enum FullShardsMD for value: FullShardsMD
        /// </summary>
        [EnumMember(Value = "FullShardsMD")]
        FullShardsMD = 45,
        /// <summary>
        /// Enum FullShardsFT for value: FullShardsFT
        /// </summary>
        [EnumMember(Value = "FullShardsFT")]
        FullShardsFT = 46,
        /// <summary>
        /// Enum AllShards for value: AllShards
        /// </summary>
        [EnumMember(Value = "AllShards")]
        AllShards = 47,
        /// <summary>
        /// Enum PLSearch for value: PLSearch
        /// </summary>
        [EnumMember(Value = "PLSearch")]
        PLSearch = 48,
        /// <summary>
        /// Enum UtcTimes for value: UtcTimes
        /// </summary>
        [EnumMember(Value = "UtcTimes")]
        UtcTimes = 49,
        /// <summary>
        /// Enum RespectTimes for value: RespectTimes
        /// </summary>
        [EnumMember(Value = "RespectTimes")]
        RespectTimes = 50,
        /// <summary>
        /// Enum AggregateResults for value: AggregateResults
        /// </summary>
        [EnumMember(Value = "AggregateResults")]
        AggregateResults = 51,
        /// <summary>
        /// Enum ForceIncludeSolrNewCores for value: ForceIncludeSolrNewCores
        /// </summary>
        [EnumMember(Value = "ForceIncludeSolrNewCores")]
        ForceIncludeSolrNewCores = 52,
        /// <summary>
        /// Enum IncludeComments for value: IncludeComments
        /// </summary>
        [EnumMember(Value = "IncludeComments")]
        IncludeComments = 53,
        /// <summary>
        /// Enum CommentsOnly for value: CommentsOnly
        /// </summary>
        [EnumMember(Value = "CommentsOnly")]
        CommentsOnly = 54,
        /// <summary>
        /// Enum ContainersOnly for value: ContainersOnly
        /// </summary>
        [EnumMember(Value = "ContainersOnly")]
        ContainersOnly = 55,
        /// <summary>
        /// Enum SmallFacets for value: SmallFacets
        /// </summary>
        [EnumMember(Value = "SmallFacets")]
        SmallFacets = 56,
        /// <summary>
        /// Enum OmitACL for value: OmitACL
        /// </summary>
        [EnumMember(Value = "OmitACL")]
        OmitACL = 57
    }

        /// <summary>
        /// Gets or Sets SearchFlags
        /// The default value for enum SearchFlags when not specified is None
        /// </summary>
        [DataMember(Name = "SearchFlags", EmitDefaultValue = false)]
        public SearchFlagsEnum? SearchFlags { get; set; }

        /// <summary>
        /// Collection of PredictionFields
        /// </summary>
        /// <value>Collection of PredictionFields</value>
        [DataMember(Name = "PredictionFields", EmitDefaultValue = false)]
        public List<WeightedFieldQuery> PredictionFields { get; set; }

        /// <summary>
        /// If true, predictlocation will be enabled. Flag instructs the server to now also return PredictLocation property in the response object, containing predicted location information
        /// </summary>
        /// <value>If true, predictlocation will be enabled. Flag instructs the server to now also return PredictLocation property in the response object, containing predicted location information</value>
        [DataMember(Name = "PredictLocation", EmitDefaultValue = false)]
        public bool? PredictLocation { get; set; }

        /// <summary>
        /// If true, look for exact match to title to match location
        /// </summary>
        /// <value>If true, look for exact match to title to match location</value>
        [DataMember(Name = "ExactMatch", EmitDefaultValue = false)]
        public bool? ExactMatch { get; set; }

        /// <summary>
        /// Additional options
        /// </summary>
        /// <value>Additional options</value>
        [DataMember(Name = "Options", EmitDefaultValue = false)]
        public object Options { get; set; }

        /// <summary>
        /// Return only recommendations in results. If false, all in AttributesToReturn
        /// </summary>
        /// <value>Return only recommendations in results. If false, all in AttributesToReturn</value>
        [DataMember(Name = "RecommendationsOnly", EmitDefaultValue = false)]
        public bool? RecommendationsOnly { get; set; }

        /// <summary>
        /// Collection of AttributesToReturn
        /// </summary>
        /// <value>Collection of AttributesToReturn</value>
        [DataMember(Name = "AttributesToReturn", EmitDefaultValue = false)]
        public List<string> AttributesToReturn { get; set; }

        /// <summary>
        /// (Optional) Number to return.  Where both Count and SkipToken are not specified, the default of 25 is in effect.  
        /// </summary>
        /// <value>(Optional) Number to return.  Where both Count and SkipToken are not specified, the default of 25 is in effect.  </value>
        [DataMember(Name = "Count", EmitDefaultValue = false)]
        public int? Count { get; set; }

        /// <summary>
        /// Index to skip to.  USE SKIPTOKEN INSTEAD.
        /// </summary>
        /// <value>Index to skip to.  USE SKIPTOKEN INSTEAD.</value>
        [DataMember(Name = "Skip", EmitDefaultValue = false)]
        public int? Skip { get; set; }

        /// <summary>
        /// Token used for paging through results.
        /// </summary>
        /// <value>Token used for paging through results.</value>
        [DataMember(Name = "SkipToken", EmitDefaultValue = false)]
        public string SkipToken { get; set; }

        /// <summary>
        /// Field to sort by.  This requires the \&quot;Ascending\&quot; or \&quot;Descending\&quot; sortOption be used.  If not specified the results will be in the same order as they were returned by the server, which will likely be by a key field which is a great sort by if applicable
        /// </summary>
        /// <value>Field to sort by.  This requires the \&quot;Ascending\&quot; or \&quot;Descending\&quot; sortOption be used.  If not specified the results will be in the same order as they were returned by the server, which will likely be by a key field which is a great sort by if applicable</value>
        [DataMember(Name = "SortBy", EmitDefaultValue = false)]
        public List<Sorting> SortBy { get; set; }

        /// <summary>
        /// Collection of Filter
        /// </summary>
        /// <value>Collection of Filter</value>
        [DataMember(Name = "Filter", EmitDefaultValue = false)]
        public List<string> Filter { get; set; }
    }
}
