using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Matter critical date response
    /// </summary>
    [DataContract]
    public class MattersCriticalDatesResponse
    {
        /// <summary>
        /// Optional Async Request ID. Reserved for future use.
        /// </summary>
        [DataMember(Name = "AsyncRequestId", EmitDefaultValue = false)]
        public Guid? AsyncRequestId { get; set; }

        /// <summary>
        /// Gets or Sets MatterCriticalDates
        /// </summary>
        [DataMember(Name = "MatterCriticalDates", EmitDefaultValue = false)]
        public List<MatterCriticalDate> MatterCriticalDates { get; set; }
    }
}
