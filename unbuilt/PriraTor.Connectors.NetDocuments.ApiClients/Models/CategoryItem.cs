using Newtonsoft.Json;

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Same shape and keys as CategoryDocumentModel, but Items holds Item objects instead of
    /// DocumentModel. TypeEnum is a separate nested type with the same 22 names and numbers.
    /// Adding, removing or renumbering a member in one copy without the other breaks casts between
    /// them, and the wire string for each member must match the service. The string "CalenderEvent"
    /// is spelled that way on purpose to match the wire. Values start at 1, so an unset Type is
    /// null and omitted. ItemsTotalCount may be larger than the number of entries in Items when the
    /// list is partial. Items is null when the key is absent, so callers must check for null before
    /// iterating. Column and Hidden are nullable and keep the difference between "not sent" and
    /// zero or false.
    /// </summary>
    [DataContract]
    public class CategoryItem
    {
        /// <summary>
        /// Defines Type
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum TypeEnum
        {
            /// <summary>
            /// Enum NoAccess for "NoAccess"
            /// </summary>
            [EnumMember(Value = "NoAccess")]
            NoAccess = 1,

            /// <summary>
            /// Enum Repository for "Repository"
            /// </summary>
            [EnumMember(Value = "Repository")]
            Repository = 2,

            /// <summary>
            /// Enum Cabinet for "Cabinet"
            /// </summary>
            [EnumMember(Value = "Cabinet")]
            Cabinet = 3,

            /// <summary>
            /// Enum Folder for "Folder"
            /// </summary>
            [EnumMember(Value = "Folder")]
            Folder = 4,

            /// <summary>
            /// Enum Workspace for "Workspace"
            /// </summary>
            [EnumMember(Value = "Workspace")]
            Workspace = 5,

            /// <summary>
            /// Enum Filter for "Filter"
            /// </summary>
            [EnumMember(Value = "Filter")]
            Filter = 6,

            /// <summary>
            /// Enum SavedSearch for "SavedSearch"
            /// </summary>
            [EnumMember(Value = "SavedSearch")]
            SavedSearch = 7,

            /// <summary>
            /// Enum ShareSpace for "ShareSpace"
            /// </summary>
            [EnumMember(Value = "ShareSpace")]
            ShareSpace = 8,

            /// <summary>
            /// Enum CollaborationSpace for "CollaborationSpace"
            /// </summary>
            [EnumMember(Value = "CollaborationSpace")]
            CollaborationSpace = 9,

            /// <summary>
            /// Enum RecentDocs for "RecentDocs"
            /// </summary>
            [EnumMember(Value = "RecentDocs")]
            RecentDocs = 10,

            /// <summary>
            /// Enum RecentWorkspace for "RecentWorkspace"
            /// </summary>
            [EnumMember(Value = "RecentWorkspace")]
            RecentWorkspace = 11,

            /// <summary>
            /// Enum FavoriteDocs for "FavoriteDocs"
            /// </summary>
            [EnumMember(Value = "FavoriteDocs")]
            FavoriteDocs = 12,

            /// <summary>
            /// Enum FavoriteWorkspace for "FavoriteWorkspace"
            /// </summary>
            [EnumMember(Value = "FavoriteWorkspace")]
            FavoriteWorkspace = 13,

            /// <summary>
            /// Enum SearchResults for "SearchResults"
            /// </summary>
            [EnumMember(Value = "SearchResults")]
            SearchResults = 14,

            /// <summary>
            /// Enum Recent for "Recent"
            /// </summary>
            [EnumMember(Value = "Recent")]
            Recent = 15,

            /// <summary>
            /// Enum Favorite for "Favorite"
            /// </summary>
            [EnumMember(Value = "Favorite")]
            Favorite = 16,

            /// <summary>
            /// Enum DocumentList for "DocumentList"
            /// </summary>
            [EnumMember(Value = "DocumentList")]
            DocumentList = 17,

            /// <summary>
            /// Enum Document for "Document"
            /// </summary>
            [EnumMember(Value = "Document")]
            Document = 18,

            /// <summary>
            /// Enum CalenderEvent for "CalenderEvent"
            /// </summary>
            [EnumMember(Value = "CalenderEvent")]
            CalenderEvent = 19,

            /// <summary>
            /// Enum Discussion for "Discussion"
            /// </summary>
            [EnumMember(Value = "Discussion")]
            Discussion = 20,

            /// <summary>
            /// Enum MyEmail for "MyEmail"
            /// </summary>
            [EnumMember(Value = "MyEmail")]
            MyEmail = 21,

            /// <summary>
            /// Enum WebPage for "WebPage"
            /// </summary>
            [EnumMember(Value = "WebPage")]
            WebPage = 22
        }


        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name = "Type", EmitDefaultValue = false)]
        public TypeEnum? Type { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Column
        /// </summary>
        [DataMember(Name = "Column", EmitDefaultValue = false)]
        public int? Column { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [DataMember(Name = "Items", EmitDefaultValue = false)]
        public List<Item> Items { get; set; }

        /// <summary>
        /// Gets or Sets ItemsTotalCount
        /// </summary>
        [DataMember(Name = "ItemsTotalCount", EmitDefaultValue = false)]
        public int? ItemsTotalCount { get; set; }

        /// <summary>
        /// Gets or Sets Hidden
        /// </summary>
        [DataMember(Name = "Hidden", EmitDefaultValue = false)]
        public bool? Hidden { get; set; }
    }
}
