using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// &#39;Information for adding the user to an authenticator app\\\&quot;.&#39;
    /// </summary>
    [DataContract]
    public class TotpEnrollInfo
    { 
        /// <summary>
        /// Holds the secret for adding the user to an authenticator app. When null it is omitted
        /// from the serialised output.
        /// </summary>
        [DataMember(Name="UserSecret", EmitDefaultValue=false)]
        public string UserSecret { get; set; }

        /// <summary>
        /// Holds the QR code URI as a plain string. The code does not validate it as a URI.
        /// </summary>
        [DataMember(Name="QrCodeUri", EmitDefaultValue=false)]
        public string QrCodeUri { get; set; }
    }
}
