using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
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
    /// Defines CustomAttribute
    /// </summary>
    [DataContract]
    public class CustomAttribute 
    {
        /// <summary>
        /// Gets or Sets Key
        /// </summary>
        [DataMember(Name="key", EmitDefaultValue=false)]
        public string Key { get; set; }

        /// <summary>
        /// Gets or Sets Defaulting
        /// </summary>
        [DataMember(Name="defaulting", EmitDefaultValue=false)]
        public string Defaulting { get; set; }

        /// <summary>
        /// The description of the attribute in a Cabinet specified by the nCabinet parameter.
        /// </summary>
        /// <value>The description of the attribute in a Cabinet specified by the nCabinet parameter.</value>
        [DataMember(Name="description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets Hold
        /// </summary>
        [DataMember(Name="hold", EmitDefaultValue=false)]
        public bool? Hold { get; set; }

    }

}
