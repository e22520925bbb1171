using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Holds a verification code plus an optional RememberDevice flag. Only a null flag is omitted;
    /// an explicit false is still sent.
    /// </summary>
    [DataContract]
    public class TotpVerifyData
    { 
        /// <summary>
        /// The code from Authenticator app
        /// </summary>
        /// <value>The code from Authenticator app</value>
        [DataMember(Name="VerificationCode", EmitDefaultValue=false)]
        public string VerificationCode { get; set; }

        /// <summary>
        /// Whether to remeber this device as trusted. Trusted devices bypass the 2FA code requirement.
        /// </summary>
        /// <value>Whether to remeber this device as trusted. Trusted devices bypass the 2FA code requirement.</value>
        [DataMember(Name="RememberDevice", EmitDefaultValue=false)]
        public bool? RememberDevice { get; set; }
    }
}
