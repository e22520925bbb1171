/*
 * Describes one retention rule as a unit, an amount of that unit, an event string and an event
 * attribute number.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class Retention
    {

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum UnitEnum
        {
            /// <summary>
            /// Enum YearsEnum for Years
            /// </summary>
            [EnumMember(Value = "Years")]
            Years = 1,

            /// <summary>
            /// Enum DaysEnum for Days
            /// </summary>
            [EnumMember(Value = "Days")]
            Days = 2
        }

        /// <summary>
        /// Written as its EnumMember text through StringEnumConverter, so Unit = Years with Time =
        /// 7 serializes as {"Unit":"Years","Time":7}; members left null are dropped.
        /// </summary>
        [DataMember(Name="Unit", EmitDefaultValue=false)]
        public UnitEnum? Unit{ get; set; }

        [DataMember(Name="Time", EmitDefaultValue=false)]
        public int? Time{ get; set; }

        [DataMember(Name="Event", EmitDefaultValue=false)]
        public string Event{ get; set; }

        /// <summary>
        /// Nullable like Time, so 0 is written and only null is omitted.
        /// </summary>
        [DataMember(Name="EventAttrId", EmitDefaultValue=false)]
        public int? EventAttrId{ get; set; }


    }
}
