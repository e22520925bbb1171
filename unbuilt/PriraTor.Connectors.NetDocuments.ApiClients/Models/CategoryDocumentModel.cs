using Newtonsoft.Json;

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// One home page category holding DocumentModel items. TypeEnum is written as its EnumMember
    /// string, numbered 1 to 22. An unset Type is null and omitted, never sent as zero. The string
    /// "CalenderEvent" is spelled that way on the wire and must stay so to match the service,
    /// whatever the C# name. CategoryItem declares an identical TypeEnum, but the two are distinct
    /// nested types. Copying Type between them needs a cast, which is only correct while both lists
    /// keep the same numbers. Column is nullable, so an item with no column stays null and is not
    /// read as column zero. ItemsTotalCount can exceed Items.Count when the service returns only
    /// part of the list. For example, Items may hold 5 entries while ItemsTotalCount reads 40.
    /// Items is null, not empty, when the key is missing. Hidden is three-state: null means not
    /// sent.
    /// </summary>
    [DataContract]
    public class CategoryDocumentModel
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
        public List<DocumentModel> Items { get; set; }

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
