/*
 * Describes one container entry as a data contract, and Json.NET and DataContract serializers map
 * each property to the JSON key given by its DataMember Name. Every member sets
 * EmitDefaultValue=false, so null properties are left out when writing. Every value-typed member
 * is nullable, so keys missing from the input stay null instead of taking a default. Both nested
 * enums are read and written as strings through StringEnumConverter, which uses the EnumMember
 * Value text. The wire form therefore depends on those strings, not on the C# member names or
 * numbers. Sorting, Criteria, FeatureTabs and RecentActivity hold other model types of this
 * namespace.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Dynamic;
using Microsoft.Extensions.Logging;
using NetDocuments.Services.Http;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Defines ContainerModel
    /// </summary>
    [DataContract]
    public class ContainerModel 
    {
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum? Type { get; set; }

        /// <summary>
        /// Gets or Sets WorkspaceTitleType
        /// </summary>
        [DataMember(Name="WorkspaceTitleType", EmitDefaultValue=false)]
        public WorkspaceTitleTypeEnum? WorkspaceTitleType { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets TopLevel
        /// </summary>
        [DataMember(Name="TopLevel", EmitDefaultValue=false)]
        public bool? TopLevel { get; set; }

        /// <summary>
        /// Gets or Sets Sorting
        /// </summary>
        [DataMember(Name="Sorting", EmitDefaultValue=false)]
        public SortingInfo Sorting { get; set; }

        /// <summary>
        /// Gets or Sets InheritanceLogo
        /// </summary>
        [DataMember(Name="InheritanceLogo", EmitDefaultValue=false)]
        public string InheritanceLogo { get; set; }

        /// <summary>
        /// Gets or Sets Logo
        /// </summary>
        [DataMember(Name="Logo", EmitDefaultValue=false)]
        public string Logo { get; set; }

        /// <summary>
        /// Gets or Sets Criteria
        /// </summary>
        [DataMember(Name="Criteria", EmitDefaultValue=false)]
        public SearchCriteria Criteria { get; set; }

        /// <summary>
        /// Gets or Sets FeatureTabs
        /// </summary>
        [DataMember(Name="FeatureTabs", EmitDefaultValue=false)]
        public List<Tab> FeatureTabs { get; set; }

        /// <summary>
        /// Gets or Sets RecentActivity
        /// </summary>
        [DataMember(Name="RecentActivity", EmitDefaultValue=false)]
        public Activities RecentActivity { get; set; }

        /// <summary>
        /// Gets or Sets HasAnalytics
        /// </summary>
        [DataMember(Name="HasAnalytics", EmitDefaultValue=false)]
        public bool? HasAnalytics { get; set; }

        /// <summary>
        /// Gets or Sets CustomName
        /// </summary>
        [DataMember(Name="CustomName", EmitDefaultValue=false)]
        public string CustomName { get; set; }

        /// <summary>
        /// Defines TypeEnum
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            /// <summary>
            /// Numbering starts at 1, so the integer 0 names no member. Because Type is nullable,
            /// an absent Type reads as null rather than as 0.
            /// </summary>
            [EnumMember(Value = "NoAccess")]
            NoAccess = 1,
            [EnumMember(Value = "Repository")]
            Repository = 2,
            [EnumMember(Value = "Cabinet")]
            Cabinet = 3,
            [EnumMember(Value = "Folder")]
            Folder = 4,
            [EnumMember(Value = "Workspace")]
            Workspace = 5,
            [EnumMember(Value = "Filter")]
            Filter = 6,
            [EnumMember(Value = "SavedSearch")]
            SavedSearch = 7,
            [EnumMember(Value = "ShareSpace")]
            ShareSpace = 8,
            [EnumMember(Value = "CollaborationSpace")]
            CollaborationSpace = 9,
            [EnumMember(Value = "RecentDocs")]
            RecentDocs = 10,
            [EnumMember(Value = "RecentWorkspace")]
            RecentWorkspace = 11,
            [EnumMember(Value = "FavoriteDocs")]
            FavoriteDocs = 12,
            [EnumMember(Value = "FavoriteWorkspace")]
            FavoriteWorkspace = 13,
            [EnumMember(Value = "SearchResults")]
            SearchResults = 14,
            [EnumMember(Value = "Recent")]
            Recent = 15,
            [EnumMember(Value = "Favorite")]
            Favorite = 16,
            [EnumMember(Value = "DocumentList")]
            DocumentList = 17,
            [EnumMember(Value = "Document")]
            Document = 18,
            /// <summary>
            /// The JSON text comes from the EnumMember Value, so renaming the C# member does not
            /// change what is sent or accepted. The string itself must be kept exactly as written.
            /// </summary>
            [EnumMember(Value = "CalenderEvent")]
            CalenderEvent = 19,
            [EnumMember(Value = "Discussion")]
            Discussion = 20,
            [EnumMember(Value = "MyEmail")]
            MyEmail = 21,
            /// <summary>
            /// This is the highest value in the list. A string not found among these EnumMember
            /// values makes StringEnumConverter throw while reading, so the whole ContainerModel
            /// fails to deserialize rather than leaving Type null.
            /// </summary>
            [EnumMember(Value = "WebPage")]
            WebPage = 22
        }

        /// <summary>
        /// Defines WorkspaceTitleTypeEnum
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum WorkspaceTitleTypeEnum
        {
            /// <summary>
            /// This enum follows the same scheme as TypeEnum: values start at 1, and the string
            /// written for each member is its EnumMember Value, here the same text as the member
            /// name.
            /// </summary>
            [EnumMember(Value = "None")]
            None = 1,
            [EnumMember(Value = "Default")]
            Default = 2,
            [EnumMember(Value = "Custom")]
            Custom = 3
        }

    }

}
