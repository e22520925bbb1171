using System;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Request body for revoking an OAuth token, with an optional hint for the token type.
    /// </summary>
    [DataContract]
    public class OauthRevokeRequest
    {
        /// <summary>
        /// Gets or Sets TokenTypeHint
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum TokenTypeHintEnum
        {
            /// <summary>
            /// Enum Undefined for value: undefined
            /// </summary>
            [EnumMember(Value = "undefined")]
            Undefined = 1,
            /// <summary>
            /// Enum Accesstoken for value: access_token
            /// </summary>
            [EnumMember(Value = "access_token")]
            Accesstoken = 2,
            /// <summary>
            /// Enum Refreshtoken for value: refresh_token
            /// </summary>
            [EnumMember(Value = "refresh_token")]
            Refreshtoken = 3,
            /// <summary>
            /// Enum Authorizationtoken for value: authorization_token
            /// </summary>
            [EnumMember(Value = "authorization_token")]
            Authorizationtoken = 4,
            /// <summary>
            /// Enum Internalservicetoken for value: internal_service_token
            /// </summary>
            [EnumMember(Value = "internal_service_token")]
            Internalservicetoken = 5
        }
        /// <summary>
        /// StringEnumConverter writes the EnumMember text, such as "refresh_token", not the number.
        /// The numbering starts at 1, so the default 0 is no defined value.
        /// </summary>
        [DataMember(Name="token_type_hint", EmitDefaultValue=false)]
        public TokenTypeHintEnum? TokenTypeHint { get; set; }
        /// <summary>
        /// The token to revoke, sent under the lower-case name "token".
        /// </summary>
        [DataMember(Name="token", EmitDefaultValue=false)]
        public string Token { get; set; }
    }
}
