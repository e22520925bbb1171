/*
 * Holds the detail record found under FeatureModel.Attributes: which feature it is, whether and
 * when it was switched on, its due and roll-out dates, and the cabinets and user groups it covers.
 * Every property is nullable or a reference type. With EmitDefaultValue off, each null property is
 * dropped, so a partly filled object writes only the fields that were set. An empty list is not
 * null, so it is still written as [].
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Json.NET and DataContractSerializer both read these attributes, so each property travels
    /// under its camelCase DataMember name, such as DueDate as "dueDate". Because Enabled is bool?,
    /// an explicit false is still written; only null is skipped.
    /// </summary>
    [DataContract]
    public  class FeatureRepositoryAttributes
    {
        /// <summary>
        /// StringEnumConverter makes Json.NET write and read this enum as its EnumMember text, so
        /// TestFeature3 goes out as "TestFeature3" rather than 3. Numbering starts at 1, so the
        /// default value 0 has no name; the Id property is nullable and stays null until it is set.
        /// When Json.NET reads a string that is not one of these five names, it throws.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum IdEnum
        {
            /// <summary>
            /// Enum TestFeature1 for Item #1
            /// </summary>
            [EnumMember(Value = "TestFeature1")]
            TestFeature1 = 1,
            /// <summary>
            /// Enum TestFeature2 for Item #2
            /// </summary>
            [EnumMember(Value = "TestFeature2")]
            TestFeature2 = 2,
            /// <summary>
            /// Enum TestFeature3 for Item #3
            /// </summary>
            [EnumMember(Value = "TestFeature3")]
            TestFeature3 = 3,
            /// <summary>
            /// Enum TestFeature4 for Item #4
            /// </summary>
            [EnumMember(Value = "TestFeature4")]
            TestFeature4 = 4,
            /// <summary>
            /// Enum TestFeature5 for Item #5
            /// </summary>
            [EnumMember(Value = "TestFeature5")]
            TestFeature5 = 5,
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public IdEnum? Id { get; set; }

        /// <summary>
        /// Gets or Sets Comment
        /// </summary>
        [DataMember(Name = "comment", EmitDefaultValue = false)]
        public string Comment { get; set; }

        /// <summary>
        /// Gets or Sets Enabled
        /// </summary>
        [DataMember(Name = "enabled", EmitDefaultValue = false)]
        public bool? Enabled { get; set; }

        /// <summary>
        /// Gets or Sets DueDate
        /// </summary>
        [DataMember(Name = "dueDate", EmitDefaultValue = false)]
        public DateTime? DueDate { get; set; }

        /// <summary>
        /// Gets or Sets RollOutDate
        /// </summary>
        [DataMember(Name = "rollOutDate", EmitDefaultValue = false)]
        public DateTime? RollOutDate { get; set; }

        /// <summary>
        /// Gets or Sets DateEnabled
        /// </summary>
        [DataMember(Name = "dateEnabled", EmitDefaultValue = false)]
        public DateTime? DateEnabled { get; set; }

        /// <summary>
        /// Gets or Sets CabinetsEnabled
        /// </summary>
        [DataMember(Name = "cabinetsEnabled", EmitDefaultValue = false)]
        public List<CabinetInformation> CabinetsEnabled { get; set; }

        /// <summary>
        /// Gets or Sets UserGroupsEnabled
        /// </summary>
        [DataMember(Name = "userGroupsEnabled", EmitDefaultValue = false)]
        public List<UserGroup> UserGroupsEnabled { get; set; }
    }
}
