using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Critical date data
    /// </summary>
    [DataContract]
    public class MattersReadCriticalDate
    {
        /// <summary>
        /// The GUID of the critical date definition
        /// </summary>
        [DataMember(Name = "criticalDateId", EmitDefaultValue = false)]
        public string CriticalDateId { get; set; }

        /// <summary>
        /// The date value
        /// </summary>
        [DataMember(Name = "value", EmitDefaultValue = false)]
        public DateTime? Value { get; set; }

        /// <summary>
        /// Whether the value is confirmed/locked
        /// </summary>
        [DataMember(Name = "confirmed", EmitDefaultValue = false)]
        public bool? Confirmed { get; set; }
    }
}
