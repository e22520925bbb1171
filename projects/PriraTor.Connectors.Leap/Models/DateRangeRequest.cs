/*
 * Wraps a DateRange under the DateRange key and drops it entirely when null.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract()]
    public partial class DateRangeRequest
    {
        [DataMember(Name = "DateRange", EmitDefaultValue = false)]
        public DateRange DateRange { get; set; }
    }
}
