using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// This is read when the service returns an error, and Message is null if the body lacks it.
    /// </summary>
    [DataContract]
    public class PublicDocsErrorResponse
    {
        /// <summary>
        /// A human-readable error message to assist troubleshooting.
        /// </summary>
        [DataMember(Name = "message", EmitDefaultValue = false)]
        public string Message { get; set; }
    }
}
