using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using System.Runtime.Serialization;


namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
    /// <summary>
    /// This ColumnFieldEnum is a nested type distinct from
    /// VisualizationResponseFilter.ColumnFieldEnum; only the member names and numbers happen to
    /// match. Placeholder and ClickColumn are plain strings and are sent as they are.
    /// </summary>
    [DataContract]
    public class VisualizationResponseFilterValues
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
        /// Gets or Sets Placeholder
        /// </summary>
        [DataMember(Name="placeholder", EmitDefaultValue=false)]
        public string Placeholder { get; set; }

        /// <summary>
        /// Gets or Sets ClickColumn
        /// </summary>
        [DataMember(Name="clickColumn", EmitDefaultValue=false)]
        public string ClickColumn { get; set; }
    }
}
