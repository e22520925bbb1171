using System.Collections.Generic;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using System.Runtime.Serialization;


namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
    /// <summary>
    /// This ColumnFieldEnum is declared separately from the one in
    /// VisualizationResponseFilterValues, even though both have the same members. Values cannot be
    /// assigned between the two types without a cast or a mapping. Both enums start at 1, so a
    /// nullable property is needed to show that a field is absent. StringEnumConverter reads and
    /// writes the member names, and an unknown name fails to deserialise.
    /// </summary>
    [DataContract]
    public class VisualizationResponseFilter
    {
        /// <summary>
        /// Gets or Sets ColumnField
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ColumnFieldEnum
        {

            /// <summary>
            /// Enum Id for Id
            /// </summary>
            [EnumMember(Value = "Id")]
            Id = 1,
            /// <summary>
            /// Enum Name for Name
            /// </summary>
            [EnumMember(Value = "Name")]
            Name = 2,
            /// <summary>
            /// Enum Selection for Selection
            /// </summary>
            [EnumMember(Value = "Selection")]
            Selection = 3,
            /// <summary>
            /// Enum Email for Email
            /// </summary>
            [EnumMember(Value = "Email")]
            Email = 4        }

        /// <summary>
        /// Gets or Sets ColumnField
        /// </summary>
        [DataMember(Name="columnField", EmitDefaultValue=false)]
        public ColumnFieldEnum? ColumnField { get; set; }
        /// <summary>
        /// Gets or Sets ChipIcon
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ChipIconEnum
        {

            /// <summary>
            /// Enum Action for Action
            /// </summary>
            [EnumMember(Value = "Action")]
            Action = 1,
            /// <summary>
            /// Enum Extension for Extension
            /// </summary>
            [EnumMember(Value = "Extension")]
            Extension = 2,
            /// <summary>
            /// Enum User for User
            /// </summary>
            [EnumMember(Value = "User")]
            User = 3        }

        /// <summary>
        /// Gets or Sets ChipIcon
        /// </summary>
        [DataMember(Name="chipIcon", EmitDefaultValue=false)]
        public ChipIconEnum? ChipIcon { get; set; }

        /// <summary>
        /// Gets or Sets ChipLabelColumn
        /// </summary>
        [DataMember(Name="chipLabelColumn", EmitDefaultValue=false)]
        public string ChipLabelColumn { get; set; }

        /// <summary>
        /// Gets or Sets Values
        /// </summary>
        [DataMember(Name="values", EmitDefaultValue=false)]
        public List<VisualizationResponseFilterValues> Values { get; set; }
    }
}
