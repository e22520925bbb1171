using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Code and Message carry the service's result. TrustAccountId and RowVersion are null whenever
    /// the service leaves them out of the response.
    /// </summary>
    [DataContract]
    /// <summary>
    /// Trust account Create response
    /// </summary>
    public class TrustAccountViewOnlyResponse
    {
        /// <summary>
        /// Code
        /// </summary>
        [DataMember(Name = "Code", EmitDefaultValue = false)]
        public int? Code { get; set; }
        /// <summary>
        /// New Row version
        /// </summary>
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }
        /// <summary>
        /// Message
        /// </summary>
        [DataMember(Name = "Message", EmitDefaultValue = false)]
        public string Message { get; set; }
        /// <summary>
        /// Trust account ID
        /// </summary>
        [DataMember(Name = "TrustAccountId", EmitDefaultValue = false)]
        public Guid? TrustAccountId { get; set; }
    }
}
