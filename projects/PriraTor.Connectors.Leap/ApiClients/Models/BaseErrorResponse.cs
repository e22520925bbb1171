#pragma warning disable CS1591

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    using System.Numerics;

    /// <summary>
    /// Error reply that implements IErrorResponse. Code and LineItemNumber are nullable, so a reply
    /// that leaves them out reads them as null, not 0. A null member is also omitted when the reply
    /// is written back out.
    /// </summary>
    [DataContract]
    public class BaseErrorResponse : IErrorResponse {
        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [DataMember(Name="Code", EmitDefaultValue=false)]
        public int? Code { get; set; }
        /// <summary>
        /// Gets or Sets PropertyName
        /// </summary>
        [DataMember(Name="PropertyName", EmitDefaultValue=false)]
        public string PropertyName { get; set; }
        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [DataMember(Name="Message", EmitDefaultValue=false)]
        public string Message { get; set; }
        /// <summary>
        /// Gets or Sets MessageHeader
        /// </summary>
        [DataMember(Name="MessageHeader", EmitDefaultValue=false)]
        public string MessageHeader { get; set; }
        /// <summary>
        /// Gets or Sets LineItemNumber
        /// </summary>
        [DataMember(Name="LineItemNumber", EmitDefaultValue=false)]
        public int? LineItemNumber { get; set; }
    }
}
