using System;
using System.Net;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// One authentication requirement: either an IP-address rule or an authentication-method rule.
    /// Type tells which of IPAddresses, AuthenticationMethod or Certificate applies, but nothing
    /// here enforces that only the matching fields are set. OptionsEnum values are plain 1, 2, 3
    /// without a Flags attribute, so combined option values cannot be represented. All enums start
    /// at 1, so an unset value must stay null; 0 has no JSON name.
    /// </summary>
    [DataContract]
    public class AuthRequirement {
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            
            /// <summary>
            /// Enum IPAddress for "IPAddress"
            /// </summary>
            [EnumMember(Value = "IPAddress")]
            IPAddress = 1,
            
            /// <summary>
            /// Enum AuthenticationMethod for "AuthenticationMethod"
            /// </summary>
            [EnumMember(Value = "AuthenticationMethod")]
            AuthenticationMethod = 2
        }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum? Type { get; set; }
        /// <summary>
        /// Gets or Sets AuthenticationMethod
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum AuthenticationMethodEnum
        {
            
            /// <summary>
            /// Enum AutomatedLogin for "AutomatedLogin"
            /// </summary>
            [EnumMember(Value = "AutomatedLogin")]
            AutomatedLogin = 1,
            
            /// <summary>
            /// Enum CertificateBasedLogin for "CertificateBasedLogin"
            /// </summary>
            [EnumMember(Value = "CertificateBasedLogin")]
            CertificateBasedLogin = 2
        }

        /// <summary>
        /// Gets or Sets AuthenticationMethod
        /// </summary>
        [DataMember(Name="AuthenticationMethod", EmitDefaultValue=false)]
        public AuthenticationMethodEnum? AuthenticationMethod { get; set; }
        /// <summary>
        /// Gets or Sets Options
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum OptionsEnum
        {
            
            /// <summary>
            /// Enum None for "None"
            /// </summary>
            [EnumMember(Value = "None")]
            None = 1,
            
            /// <summary>
            /// Enum AuthenticationEnabled for "AuthenticationEnabled"
            /// </summary>
            [EnumMember(Value = "AuthenticationEnabled")]
            AuthenticationEnabled = 2,
            
            /// <summary>
            /// Enum PasswordResetEnabled for "PasswordResetEnabled"
            /// </summary>
            [EnumMember(Value = "PasswordResetEnabled")]
            PasswordResetEnabled = 3
        }

        /// <summary>
        /// Gets or Sets Options
        /// </summary>
        [DataMember(Name="Options", EmitDefaultValue=false)]
        public OptionsEnum? Options { get; set; }
        
        /// <summary>
        /// Gets or Sets IPAddresses
        /// </summary>
        [DataMember(Name="IPAddresses", EmitDefaultValue=false)]
        public List<string> IPAddresses { get; set; }
        
        /// <summary>
        /// Gets or Sets Certificate
        /// </summary>
        [DataMember(Name="Certificate", EmitDefaultValue=false)]
        public CertificateInfo Certificate { get; set; }
    }
}
