using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// A stored recent search: the user's criteria, the parsed forms, and the container it ran in.
    /// </summary>
    [DataContract]
    public class RecentSearch
    {

        /// <summary>
        /// Gets or Sets ContainerType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ContainerTypeEnum
        {
            /// <summary>
            /// Enum NoAccessEnum for NoAccess
            /// </summary>
            [EnumMember(Value = "NoAccess")]
            NoAccess = 1,

            /// <summary>
            /// Enum RepositoryEnum for Repository
            /// </summary>
            [EnumMember(Value = "Repository")]
            Repository = 2,
            /// <summary>
            /// Enum CabinetEnum for Cabinet
            /// </summary>
            [EnumMember(Value = "Cabinet")]
            Cabinet = 3,

            /// <summary>
            /// Enum FolderEnum for Folder
            /// </summary>
            [EnumMember(Value = "Folder")]
            Folder = 4,
            /// <summary>
            /// Enum WorkspaceEnum for Workspace
            /// </summary>
            [EnumMember(Value = "Workspace")]
            Workspace = 5,

            /// <summary>
            /// Enum FilterEnum for Filter
            /// </summary>
            [EnumMember(Value = "Filter")]
            Filter = 6,
            /// <summary>
            /// Enum SavedSearchEnum for SavedSearch
            /// </summary>
            [EnumMember(Value = "SavedSearch")]
            SavedSearch = 7,

            /// <summary>
            /// Enum ShareSpaceEnum for ShareSpace
            /// </summary>
            [EnumMember(Value = "ShareSpace")]
            ShareSpace = 8,
            /// <summary>
            /// Enum CollaborationSpaceEnum for CollaborationSpace
            /// </summary>
            [EnumMember(Value = "CollaborationSpace")]
            CollaborationSpace = 9,

            /// <summary>
            /// Enum RecentDocsEnum for RecentDocs
            /// </summary>
            [EnumMember(Value = "RecentDocs")]
            RecentDocs = 10,
            /// <summary>
            /// Enum RecentWorkspaceEnum for RecentWorkspace
            /// </summary>
            [EnumMember(Value = "RecentWorkspace")]
            RecentWorkspace = 11,

            /// <summary>
            /// Enum FavoriteDocsEnum for FavoriteDocs
            /// </summary>
            [EnumMember(Value = "FavoriteDocs")]
            FavoriteDocs = 12,
            /// <summary>
            /// Enum FavoriteWorkspaceEnum for FavoriteWorkspace
            /// </summary>
            [EnumMember(Value = "FavoriteWorkspace")]
            FavoriteWorkspace = 13,

            /// <summary>
            /// Enum SearchResultsEnum for SearchResults
            /// </summary>
            [EnumMember(Value = "SearchResults")]
            SearchResults = 14,
            /// <summary>
            /// Enum RecentEnum for Recent
            /// </summary>
            [EnumMember(Value = "Recent")]
            Recent = 15,

            /// <summary>
            /// Enum FavoriteEnum for Favorite
            /// </summary>
            [EnumMember(Value = "Favorite")]
            Favorite = 16,
            /// <summary>
            /// Enum DocumentListEnum for DocumentList
            /// </summary>
            [EnumMember(Value = "DocumentList")]
            DocumentList = 17,

            /// <summary>
            /// Enum DocumentEnum for Document
            /// </summary>
            [EnumMember(Value = "Document")]
            Document = 18,
            /// <summary>
            /// Enum CalenderEventEnum for CalenderEvent
            /// </summary>
            [EnumMember(Value = "CalenderEvent")]
            CalenderEvent = 19,

            /// <summary>
            /// Enum DiscussionEnum for Discussion
            /// </summary>
            [EnumMember(Value = "Discussion")]
            Discussion = 20,
            /// <summary>
            /// Enum MyEmailEnum for MyEmail
            /// </summary>
            [EnumMember(Value = "MyEmail")]
            MyEmail = 21,

            /// <summary>
            /// Enum WebPageEnum for WebPage
            /// </summary>
            [EnumMember(Value = "WebPage")]
            WebPage = 22
        }

        /// <summary>
        /// Nullable so an unset type is omitted; the enum has no zero member, so
        /// default(ContainerTypeEnum) would be 0, which maps to no named value.
        /// </summary>
        [DataMember(Name="ContainerType", EmitDefaultValue=false)]
        public ContainerTypeEnum? ContainerType{ get; set; }

        [DataMember(Name="SearchId", EmitDefaultValue=false)]
        public string SearchId{ get; set; }

        [DataMember(Name="UserCriteria", EmitDefaultValue=false)]
        public string UserCriteria{ get; set; }

        /// <summary>
        /// Parsed form of UserCriteria, kept alongside the raw text.
        /// </summary>
        [DataMember(Name="ParsedUserCriteria", EmitDefaultValue=false)]
        public List<FieldQuery> ParsedUserCriteria{ get; set; }

        /// <summary>
        /// Both parsed lists are optional and each may be null independently.
        /// </summary>
        [DataMember(Name="ParsedCriteria", EmitDefaultValue=false)]
        public List<FieldQuery> ParsedCriteria{ get; set; }

        /// <summary>
        /// Refinements live in a separate list from the base criteria.
        /// </summary>
        [DataMember(Name="Refinements", EmitDefaultValue=false)]
        public List<FieldQuery> Refinements{ get; set; }

        /// <summary>
        /// Null and empty lists differ on the wire: null omits the key, empty sends [].
        /// </summary>
        [DataMember(Name="Cabinets", EmitDefaultValue=false)]
        public List<string> Cabinets{ get; set; }

        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name{ get; set; }

        [DataMember(Name="ContainerName", EmitDefaultValue=false)]
        public string ContainerName{ get; set; }

        [DataMember(Name="ContainerId", EmitDefaultValue=false)]
        public string ContainerId{ get; set; }

        /// <summary>
        /// Criteria that come from the container, kept apart from the user's own criteria.
        /// </summary>
        [DataMember(Name="ContainerCriteria", EmitDefaultValue=false)]
        public List<FieldQuery> ContainerCriteria{ get; set; }

        [DataMember(Name="Subcontainers", EmitDefaultValue=false)]
        public List<string> Subcontainers{ get; set; }

        [DataMember(Name="Repositories", EmitDefaultValue=false)]
        public List<string> Repositories{ get; set; }

        /// <summary>
        /// Sort keys in list order; reordering the list changes the sort.
        /// </summary>
        [DataMember(Name="SortBy", EmitDefaultValue=false)]
        public List<Sorting> SortBy{ get; set; }

        /// <summary>
        /// Typed as object, so Newtonsoft leaves whatever JSON arrives here untyped.
        /// </summary>
        [DataMember(Name="MetaData", EmitDefaultValue=false)]
        public object MetaData{ get; set; }

        /// <summary>
        /// Gets or Sets UserAndContainerCriteria
        /// </summary>
        [DataMember(Name="UserAndContainerCriteria", EmitDefaultValue=false)]
        public List<FieldQuery> UserAndContainerCriteria{ get; private set; }


    }
}
