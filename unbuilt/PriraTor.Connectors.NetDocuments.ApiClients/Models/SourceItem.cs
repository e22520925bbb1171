using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Points at a source item by Id and optional Version. Version is nullable so that it can be
    /// omitted from the JSON entirely. A value of 0 is still sent, because only null counts as the
    /// default for an int?.
    /// </summary>
    [DataContract]
    public class SourceItem
    { 
        /// <summary>
        /// source item Id
        /// </summary>
        /// <value>source item Id</value>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// source item version
        /// </summary>
        /// <value>source item version</value>
        [DataMember(Name="Version", EmitDefaultValue=false)]
        public int? Version { get; set; }

        /// <summary>
        /// new version name
        /// </summary>
        /// <value>new version name</value>
        [DataMember(Name="NewDocumentName", EmitDefaultValue=false)]
        public string NewDocumentName { get; set; }
    }
}
