using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Dynamic;
using Microsoft.Extensions.Logging;
using NetDocuments.Services.Http;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Defines DataClassificationSet
    /// </summary>
    [DataContract]
    public class DataClassificationSet 
    {
        /// <summary>
        /// Gets or Sets RepositoryId
        /// </summary>
        [DataMember(Name="RepositoryId", EmitDefaultValue=false)]
        public string RepositoryId { get; set; }

        /// <summary>
        /// Gets or Sets Classifications
        /// </summary>
        [DataMember(Name="Classifications", EmitDefaultValue=false)]
        public List<DataClassification> Classifications { get; set; }

        /// <summary>
        /// Gets or Sets Revision
        /// </summary>
        [DataMember(Name="Revision", EmitDefaultValue=false)]
        public int? Revision { get; set; }

        /// <summary>
        /// Gets or Sets SchemaVersion
        /// </summary>
        [DataMember(Name="SchemaVersion", EmitDefaultValue=false)]
        public int? SchemaVersion { get; set; }

    }

}
