using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// &#39;Confirmation of user registration in\\\&quot;Authenticator\\\&quot; application\&quot;.&#39;
    /// </summary>
    [DataContract]
    public class TotpEnrolnmentConfirmData
    { 
        /// <summary>
        /// This is the same secret returned by TotpEnrollInfo, and it is sent back alongside the
        /// code to confirm enrolment.
        /// </summary>
        [DataMember(Name="UserSecret", EmitDefaultValue=false)]
        public string UserSecret { get; set; }

        /// <summary>
        /// The verification code is kept as a string rather than a number, so leading zeros
        /// survive. RememberDevice is nullable, and a null value is left out of the request.
        /// </summary>
        [DataMember(Name="VerificationCode", EmitDefaultValue=false)]
        public string VerificationCode { get; set; }

        /// <summary>
        /// Whether to remember the client device as a trusted device which bypasses the necessity of future 2FA code entry.
        /// </summary>
        /// <value>Whether to remember the client device as a trusted device which bypasses the necessity of future 2FA code entry.</value>
        [DataMember(Name="RememberDevice", EmitDefaultValue=false)]
        public bool? RememberDevice { get; set; }
    }
}
