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
    /// Defines Criteria
    /// </summary>
    [DataContract]
    public class Criteria 
    {
        /// <summary>
        /// Gets or Sets Attr
        /// </summary>
        [DataMember(Name="Attr", EmitDefaultValue=false)]
        public Attributes Attr { get; set; }

        /// <summary>
        /// Gets or Sets ChildAttr
        /// </summary>
        [DataMember(Name="ChildAttr", EmitDefaultValue=false)]
        public Attributes ChildAttr { get; set; }

    }

}
