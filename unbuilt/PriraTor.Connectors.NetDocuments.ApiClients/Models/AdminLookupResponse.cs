using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Page of admin lookup values plus storage, policy and classification settings. NextOffset and
    /// Count are nullable, so a null NextOffset cannot be told apart from a zero offset by value
    /// alone. Each list is null, not empty, when the JSON omits it. ShowPolicies and
    /// ShowClassifications are separate flags from the Policies and Classifications lists they sit
    /// beside. ProfileAttribute and ParentProfileAttribute share one type.
    /// </summary>
    [DataContract]
    public class AdminLookupResponse {
        
        /// <summary>
        /// Gets or Sets Values
        /// </summary>
        [DataMember(Name="Values", EmitDefaultValue=false)]
        public List<AdminLookupResponseValues> Values { get; set; }
        
        /// <summary>
        /// Gets or Sets RegionalStorageLocation
        /// </summary>
        [DataMember(Name="RegionalStorageLocation", EmitDefaultValue=false)]
        public List<RegionalStorageLocation> RegionalStorageLocation { get; set; }
        
        /// <summary>
        /// Gets or Sets PrivateStorageLocation
        /// </summary>
        [DataMember(Name="PrivateStorageLocation", EmitDefaultValue=false)]
        public List<PrivateStorageLocation> PrivateStorageLocation { get; set; }
        
        /// <summary>
        /// Gets or Sets Ancestors
        /// </summary>
        [DataMember(Name="Ancestors", EmitDefaultValue=false)]
        public List<Ancestor> Ancestors { get; set; }
        
        /// <summary>
        /// Gets or Sets FlexStoreEnabled
        /// </summary>
        [DataMember(Name="FlexStoreEnabled", EmitDefaultValue=false)]
        public bool? FlexStoreEnabled { get; set; }
        
        /// <summary>
        /// Gets or Sets ShowPolicies
        /// </summary>
        [DataMember(Name="ShowPolicies", EmitDefaultValue=false)]
        public bool? ShowPolicies { get; set; }
        
        /// <summary>
        /// Gets or Sets Policies
        /// </summary>
        [DataMember(Name="Policies", EmitDefaultValue=false)]
        public List<DlpPolicy> Policies { get; set; }
        
        /// <summary>
        /// Gets or Sets ShowClassifications
        /// </summary>
        [DataMember(Name="ShowClassifications", EmitDefaultValue=false)]
        public bool? ShowClassifications { get; set; }
        
        /// <summary>
        /// Gets or Sets Classifications
        /// </summary>
        [DataMember(Name="Classifications", EmitDefaultValue=false)]
        public List<DataClassification> Classifications { get; set; }
        
        /// <summary>
        /// Gets or Sets NextOffset
        /// </summary>
        [DataMember(Name="NextOffset", EmitDefaultValue=false)]
        public int? NextOffset { get; set; }
        
        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [DataMember(Name="Count", EmitDefaultValue=false)]
        public int? Count { get; set; }
        
        /// <summary>
        /// Gets or Sets ProfileAttribute
        /// </summary>
        [DataMember(Name="ProfileAttribute", EmitDefaultValue=false)]
        public ProfileAttributeModel ProfileAttribute { get; set; }
        
        /// <summary>
        /// Gets or Sets ParentProfileAttribute
        /// </summary>
        [DataMember(Name="ParentProfileAttribute", EmitDefaultValue=false)]
        public ProfileAttributeModel ParentProfileAttribute { get; set; }
    }
}
