using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// A list of matters
    /// </summary>
    [DataContract]
    public class MattersOpenedResponse
    {
        /// <summary>
        /// Gets or Sets AsyncRequestId
        /// </summary>
        [DataMember(Name = "AsyncRequestId", EmitDefaultValue = false)]
        public Guid? AsyncRequestId { get; set; }

        /// <summary>
        /// Gets or Sets MattersOpened
        /// </summary>
        [DataMember(Name = "MattersOpened", EmitDefaultValue = false)]
        public List<MatterOpened> MattersOpened { get; set; }
    }
}
