using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// This is an entry in TimeAndFeeByStaff.WeeklySummary.
    /// </summary>
    [DataContract]
    /// <summary>
    /// TimeAndFeeDailySummary
    /// </summary>
    public class TimeAndFeeDailySummary
    {
        /// <summary>
        /// StringEnumConverter writes the EnumMember text, such as "Sunday", rather than the
        /// number. The numbers run from Sunday = 1 to Saturday = 7, so casting to System.DayOfWeek,
        /// where Sunday = 0, would shift each day by one.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum DayOfWeekEnum
        {
            /// <summary>;
            /// Enum Sunday for value: Sunday
            /// </summary>
            [EnumMember(Value = "Sunday")]
            Sunday = 1,
            
            /// <summary>;
            /// Enum Monday for value: Monday
            /// </summary>
            [EnumMember(Value = "Monday")]
            Monday = 2,
            
            /// <summary>;
            /// Enum Tuesday for value: Tuesday
            /// </summary>
            [EnumMember(Value = "Tuesday")]
            Tuesday = 3,
            
            /// <summary>;
            /// Enum Wednesday for value: Wednesday
            /// </summary>
            [EnumMember(Value = "Wednesday")]
            Wednesday = 4,
            
            /// <summary>;
            /// Enum Thursday for value: Thursday
            /// </summary>
            [EnumMember(Value = "Thursday")]
            Thursday = 5,
            
            /// <summary>;
            /// Enum Friday for value: Friday
            /// </summary>
            [EnumMember(Value = "Friday")]
            Friday = 6,
            
            /// <summary>;
            /// Enum Saturday for value: Saturday
            /// </summary>
            [EnumMember(Value = "Saturday")]
            Saturday = 7,
            
        }
        /// <summary>
        /// Day of week
        /// </summary>
        [DataMember(Name = "DayOfWeek", EmitDefaultValue = false)]
        public DayOfWeekEnum? DayOfWeek { get; set; }
        /// <summary>
        /// String description
        /// </summary>
        [DataMember(Name = "DayOfWeekDesc", EmitDefaultValue = false)]
        public string DayOfWeekDesc { get; set; }
        /// <summary>
        /// Total value of the Fee listed inclusive of GST/taxes
        /// </summary>
        [DataMember(Name = "Total_IncTax", EmitDefaultValue = false)]
        public double? TotalIncTax { get; set; }
        /// <summary>
        /// Total value of the Fee listed exclusive of GST/taxes
        /// </summary>
        [DataMember(Name = "Total_ExTax", EmitDefaultValue = false)]
        public double? TotalExTax { get; set; }
    }
}
