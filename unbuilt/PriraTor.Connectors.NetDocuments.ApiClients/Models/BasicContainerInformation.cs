using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Container summary with type, name, id and ancestors. Ancestors nests this same type, so each
    /// ancestor can carry its own Ancestors list, and depth is limited only by the JSON. The enum
    /// runs from 1 to 22 with no 0 member. A type string not listed, including any correction of
    /// the "CalenderEvent" spelling, fails to deserialise, because StringEnumConverter matches the
    /// EnumMember value exactly.
    /// </summary>
    [DataContract]
    public class BasicContainerInformation {
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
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
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum? Type { get; set; }
        
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public string Id { get; set; }
        
        /// <summary>
        /// Gets or Sets Ancestors
        /// </summary>
        [DataMember(Name="Ancestors", EmitDefaultValue=false)]
        public List<BasicContainerInformation> Ancestors { get; set; }
    }
}
