using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Raw lookup value with every member typed as object. Newtonsoft.Json fills object members
    /// with a primitive when the JSON holds a plain value and with a JToken when it holds an object
    /// or array. Callers must therefore check the runtime type before casting; for example, a
    /// numeric ModNum may arrive as long, not int. Ancestors, History and the DLP lists arrive as
    /// JArray or JObject, not typed lists, unlike AdminLookupResponse.Ancestors, which is
    /// List&lt;Ancestor&gt;. Any null member is omitted on output because EmitDefaultValue is
    /// false. Value and ValueNumeric, like Ancestors and AncestorsNumeric, are separate keys and
    /// are not kept in sync here. The member names match the JSON keys exactly, including
    /// capitalised ones such as CMEK and DLP, so renaming a member changes the key it reads and
    /// writes.
    /// </summary>
    [DataContract]
    public class AdminLookupResponseValues {
        
        /// <summary>
        /// Gets or Sets Undefined
        /// </summary>
        [DataMember(Name="Undefined", EmitDefaultValue=false)]
        public object Undefined { get; set; }
        
        /// <summary>
        /// Gets or Sets Repository
        /// </summary>
        [DataMember(Name="Repository", EmitDefaultValue=false)]
        public object Repository { get; set; }
        
        /// <summary>
        /// Gets or Sets Attribute
        /// </summary>
        [DataMember(Name="Attribute", EmitDefaultValue=false)]
        public object Attribute { get; set; }
        
        /// <summary>
        /// Gets or Sets Deleted
        /// </summary>
        [DataMember(Name="Deleted", EmitDefaultValue=false)]
        public object Deleted { get; set; }
        
        /// <summary>
        /// Gets or Sets ModNum
        /// </summary>
        [DataMember(Name="ModNum", EmitDefaultValue=false)]
        public object ModNum { get; set; }
        
        /// <summary>
        /// Gets or Sets Ancestors
        /// </summary>
        [DataMember(Name="Ancestors", EmitDefaultValue=false)]
        public object Ancestors { get; set; }
        
        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [DataMember(Name="Value", EmitDefaultValue=false)]
        public object Value { get; set; }
        
        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public object Description { get; set; }
        
        /// <summary>
        /// Gets or Sets Closed
        /// </summary>
        [DataMember(Name="Closed", EmitDefaultValue=false)]
        public object Closed { get; set; }
        
        /// <summary>
        /// Gets or Sets Hold
        /// </summary>
        [DataMember(Name="Hold", EmitDefaultValue=false)]
        public object Hold { get; set; }
        
        /// <summary>
        /// Gets or Sets Access
        /// </summary>
        [DataMember(Name="Access", EmitDefaultValue=false)]
        public object Access { get; set; }
        
        /// <summary>
        /// Gets or Sets PrivateStorage
        /// </summary>
        [DataMember(Name="PrivateStorage", EmitDefaultValue=false)]
        public object PrivateStorage { get; set; }
        
        /// <summary>
        /// Gets or Sets UserGuid
        /// </summary>
        [DataMember(Name="UserGuid", EmitDefaultValue=false)]
        public object UserGuid { get; set; }
        
        /// <summary>
        /// Gets or Sets CMEK
        /// </summary>
        [DataMember(Name="CMEK", EmitDefaultValue=false)]
        public object CMEK { get; set; }
        
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public object Type { get; set; }
        
        /// <summary>
        /// Gets or Sets Template
        /// </summary>
        [DataMember(Name="Template", EmitDefaultValue=false)]
        public object Template { get; set; }
        
        /// <summary>
        /// Gets or Sets Retention
        /// </summary>
        [DataMember(Name="Retention", EmitDefaultValue=false)]
        public object Retention { get; set; }
        
        /// <summary>
        /// Gets or Sets Default
        /// </summary>
        [DataMember(Name="Default", EmitDefaultValue=false)]
        public object Default { get; set; }
        
        /// <summary>
        /// Gets or Sets Determine
        /// </summary>
        [DataMember(Name="Determine", EmitDefaultValue=false)]
        public object Determine { get; set; }
        
        /// <summary>
        /// Gets or Sets Show
        /// </summary>
        [DataMember(Name="Show", EmitDefaultValue=false)]
        public object Show { get; set; }
        
        /// <summary>
        /// Gets or Sets ValueNumeric
        /// </summary>
        [DataMember(Name="ValueNumeric", EmitDefaultValue=false)]
        public object ValueNumeric { get; set; }
        
        /// <summary>
        /// Gets or Sets AncestorsNumeric
        /// </summary>
        [DataMember(Name="AncestorsNumeric", EmitDefaultValue=false)]
        public object AncestorsNumeric { get; set; }
        
        /// <summary>
        /// Gets or Sets History
        /// </summary>
        [DataMember(Name="History", EmitDefaultValue=false)]
        public object History { get; set; }
        
        /// <summary>
        /// Gets or Sets Workspace
        /// </summary>
        [DataMember(Name="Workspace", EmitDefaultValue=false)]
        public object Workspace { get; set; }
        
        /// <summary>
        /// Gets or Sets WorkspaceUrl
        /// </summary>
        [DataMember(Name="WorkspaceUrl", EmitDefaultValue=false)]
        public object WorkspaceUrl { get; set; }
        
        /// <summary>
        /// Gets or Sets WorkspaceCabinet
        /// </summary>
        [DataMember(Name="WorkspaceCabinet", EmitDefaultValue=false)]
        public object WorkspaceCabinet { get; set; }
        
        /// <summary>
        /// Gets or Sets DLP
        /// </summary>
        [DataMember(Name="DLP", EmitDefaultValue=false)]
        public object DLP { get; set; }
        
        /// <summary>
        /// Gets or Sets DLPCabinet
        /// </summary>
        [DataMember(Name="DLPCabinet", EmitDefaultValue=false)]
        public object DLPCabinet { get; set; }
        
        /// <summary>
        /// Gets or Sets DLPJsonValue
        /// </summary>
        [DataMember(Name="DLPJsonValue", EmitDefaultValue=false)]
        public object DLPJsonValue { get; set; }
        
        /// <summary>
        /// Gets or Sets DLPClassifications
        /// </summary>
        [DataMember(Name="DLPClassifications", EmitDefaultValue=false)]
        public object DLPClassifications { get; set; }
        
        /// <summary>
        /// Gets or Sets DLPPolicies
        /// </summary>
        [DataMember(Name="DLPPolicies", EmitDefaultValue=false)]
        public object DLPPolicies { get; set; }
        
        /// <summary>
        /// Gets or Sets DLPClassificationId
        /// </summary>
        [DataMember(Name="DLPClassificationId", EmitDefaultValue=false)]
        public object DLPClassificationId { get; set; }
        
        /// <summary>
        /// Gets or Sets DLPPolicyId
        /// </summary>
        [DataMember(Name="DLPPolicyId", EmitDefaultValue=false)]
        public object DLPPolicyId { get; set; }
    }
}
