using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Every flag here is a bool?, so three states exist: true, false, and absent. Because
    /// EmitDefaultValue is false, only null is dropped on output; an explicit false is still
    /// written. Most wire names are PascalCase, but "queueForIndexing" is the one camelCase key,
    /// and it must keep that spelling.
    /// </summary>
    [DataContract]
    public class StatusAttributes
    { 
        /// <summary>
        /// Deleted
        /// </summary>
        /// <value>Deleted</value>
        [DataMember(Name="Deleted", EmitDefaultValue=false)]
        public bool? Deleted { get; set; }

        /// <summary>
        /// Approved
        /// </summary>
        /// <value>Approved</value>
        [DataMember(Name="Approved", EmitDefaultValue=false)]
        public bool? Approved { get; set; }

        /// <summary>
        /// Archived
        /// </summary>
        /// <value>Archived</value>
        [DataMember(Name="Archived", EmitDefaultValue=false)]
        public bool? Archived { get; set; }

        /// <summary>
        /// Signed
        /// </summary>
        /// <value>Signed</value>
        [DataMember(Name="Signed", EmitDefaultValue=false)]
        public bool? Signed { get; set; }

        /// <summary>
        /// Locked
        /// </summary>
        /// <value>Locked</value>
        [DataMember(Name="Locked", EmitDefaultValue=false)]
        public bool? Locked { get; set; }

        /// <summary>
        /// Favorite
        /// </summary>
        /// <value>Favorite</value>
        [DataMember(Name="Favorite", EmitDefaultValue=false)]
        public bool? Favorite { get; set; }

        /// <summary>
        /// Hold
        /// </summary>
        /// <value>Hold</value>
        [DataMember(Name="Hold", EmitDefaultValue=false)]
        public bool? Hold { get; set; }

        /// <summary>
        /// Echo
        /// </summary>
        /// <value>Echo</value>
        [DataMember(Name="Echo", EmitDefaultValue=false)]
        public bool? Echo { get; set; }

        /// <summary>
        /// External
        /// </summary>
        /// <value>External</value>
        [DataMember(Name="External", EmitDefaultValue=false)]
        public bool? External { get; set; }

        /// <summary>
        /// OfficialLocked
        /// </summary>
        /// <value>OfficialLocked</value>
        [DataMember(Name="OfficialLocked", EmitDefaultValue=false)]
        public bool? OfficialLocked { get; set; }

        /// <summary>
        /// Access
        /// </summary>
        /// <value>Access</value>
        [DataMember(Name="Access", EmitDefaultValue=false)]
        public Permission Access { get; set; }

        /// <summary>
        /// Queue for indexing
        /// </summary>
        /// <value>Queue for indexing</value>
        [DataMember(Name="queueForIndexing", EmitDefaultValue=false)]
        public bool? QueueForIndexing { get; set; }

        /// <summary>
        /// ContentServerSupported
        /// </summary>
        /// <value>ContentServerSupported</value>
        [DataMember(Name="ContentServerSupported", EmitDefaultValue=false)]
        public bool? ContentServerSupported { get; set; }
    }
}
