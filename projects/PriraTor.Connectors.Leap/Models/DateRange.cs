/*
 * Bounds a period with nullable From and To dates, either of which can be left out; nothing here
 * checks that From precedes To.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract()]
    public partial class DateRange
    {
        [DataMember(Name = "From", EmitDefaultValue = false)]
        public DateTime? From { get; set; }

        [DataMember(Name = "To", EmitDefaultValue = false)]
        public DateTime? To { get; set; }
    }
}
