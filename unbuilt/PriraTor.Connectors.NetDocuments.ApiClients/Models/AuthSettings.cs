using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Account-wide authentication options plus the list of requirements. Options holds exactly one
    /// value, 1 to 3; the enum has no Flags attribute, so options cannot be combined. The
    /// OptionsEnum here is a different nested type from AuthRequirement.OptionsEnum despite sharing
    /// "None".
    /// </summary>
    [DataContract]
    public class AuthSettings {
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
            /// Enum ExcludeExternalUsersFromRequirements for "ExcludeExternalUsersFromRequirements"
            /// </summary>
            [EnumMember(Value = "ExcludeExternalUsersFromRequirements")]
            ExcludeExternalUsersFromRequirements = 2,
            
            /// <summary>
            /// Enum AdvancedAuthentication for "AdvancedAuthentication"
            /// </summary>
            [EnumMember(Value = "AdvancedAuthentication")]
            AdvancedAuthentication = 3
        }

        /// <summary>
        /// Gets or Sets Options
        /// </summary>
        [DataMember(Name="Options", EmitDefaultValue=false)]
        public OptionsEnum? Options { get; set; }
        
        /// <summary>
        /// Gets or Sets Requirements
        /// </summary>
        [DataMember(Name="Requirements", EmitDefaultValue=false)]
        public List<AuthRequirement> Requirements { get; set; }
    }
}
