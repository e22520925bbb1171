using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Carries modification counters and sync-completion flags. The counters are long? rather than
    /// int?, so values beyond the Int32 range deserialise without overflow. A null counter or flag
    /// is omitted when writing.
    /// </summary>
    [DataContract]
    public class Synchronization
    { 
        /// <summary>
        /// Document Modification Number
        /// </summary>
        /// <value>Document Modification Number</value>
        [DataMember(Name="DocModNum", EmitDefaultValue=false)]
        public long? DocModNum { get; set; }

        /// <summary>
        /// (Document) Name Modification Number
        /// </summary>
        /// <value>(Document) Name Modification Number</value>
        [DataMember(Name="NameModNum", EmitDefaultValue=false)]
        public long? NameModNum { get; set; }

        /// <summary>
        /// true if document sync is completed, false if document sync is pending
        /// </summary>
        /// <value>true if document sync is completed, false if document sync is pending</value>
        [DataMember(Name="Synced", EmitDefaultValue=false)]
        public bool? Synced { get; set; }

        /// <summary>
        /// true if document related collection sync is completed, false if document related collection sync is pending
        /// </summary>
        /// <value>true if document related collection sync is completed, false if document related collection sync is pending</value>
        [DataMember(Name="SyncedSub", EmitDefaultValue=false)]
        public bool? SyncedSub { get; set; }
    }
}
