/*
 * One critical date in a write: its string id, the date value and a confirmed flag, with null
 * members kept out of the payload.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersWriteCriticalDate
    {
        #region Nullable Properties

        [DataMember(Name = "criticalDateId", EmitDefaultValue = false)]
        public string CriticalDateId { get; set; }
        [DataMember(Name = "value", EmitDefaultValue = false)]
        public Nullable<DateTime> Value { get; set; }
        [DataMember(Name = "confirmed", EmitDefaultValue = false)]
        public Nullable<bool> Confirmed { get; set; }

        #endregion
    }
}
