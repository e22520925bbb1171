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
    /// Defines DataClassification
    /// </summary>
    [DataContract]
    public class DataClassification 
    {
        /// <summary>
        /// Gets or Sets ClassificationId
        /// </summary>
        [DataMember(Name="ClassificationId", EmitDefaultValue=false)]
        public Guid? ClassificationId { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets Creation
        /// </summary>
        [DataMember(Name="Creation", EmitDefaultValue=false)]
        public TimeStamp Creation { get; set; }

        /// <summary>
        /// Gets or Sets Modification
        /// </summary>
        [DataMember(Name="Modification", EmitDefaultValue=false)]
        public TimeStamp Modification { get; set; }

        /// <summary>
        /// Gets or Sets Rank
        /// </summary>
        [DataMember(Name="Rank", EmitDefaultValue=false)]
        public int? Rank { get; set; }

        /// <summary>
        /// Gets or Sets Policies
        /// </summary>
        [DataMember(Name="Policies", EmitDefaultValue=false)]
        public List<string> Policies { get; set; }

        /// <summary>
        /// Gets or Sets SchemaVersion
        /// </summary>
        [DataMember(Name="SchemaVersion", EmitDefaultValue=false)]
        public int? SchemaVersion { get; set; }

    }

}
