using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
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
    /// Defines DataClassificationReference
    /// </summary>
    [DataContract]
    public class DataClassificationReference 
    {
        /// <summary>
        /// Gets or Sets RepositoryId
        /// </summary>
        [DataMember(Name="RepositoryId", EmitDefaultValue=false)]
        public string RepositoryId { get; set; }

        /// <summary>
        /// Gets or Sets ClassificationIds
        /// </summary>
        [DataMember(Name="ClassificationIds", EmitDefaultValue=false)]
        public List<Guid?> ClassificationIds { get; set; }

        /// <summary>
        /// Gets or Sets SchemaVersion
        /// </summary>
        [DataMember(Name="SchemaVersion", EmitDefaultValue=false)]
        public int? SchemaVersion { get; set; }

    }

}
