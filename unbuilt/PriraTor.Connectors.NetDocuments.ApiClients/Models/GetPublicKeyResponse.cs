using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Encrypted string
    /// </summary>
    [DataContract]
    public class GetPublicKeyResponse
    {

        /// <summary>
        /// base64 encoded string key
        /// </summary>
        [DataMember(Name = "key", EmitDefaultValue = false)]
        public byte[] Key { get; set; }
    }
}
