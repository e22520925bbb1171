using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// A response to our request to perform a transaction on the matter level
    /// </summary>
    [DataContract]
    public class OfficeHistoryResponse
    {
        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [DataMember(Name = "Code", EmitDefaultValue = false)]
        public int? Code { get; set; }

        /// <summary>
        /// Gets or Sets RowVersion
        /// </summary>
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [DataMember(Name = "Message", EmitDefaultValue = false)]
        public string Message { get; set; }

        /// <summary>
        /// Gets or Sets OfficeHistoryId
        /// </summary>
        [DataMember(Name = "OfficeHistoryId", EmitDefaultValue = false)]
        public Guid? OfficeHistoryId { get; set; }
    }

}
