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
    /// Defines CustomAttributesResponse
    /// </summary>
    [DataContract]
    public class CustomAttributesResponse 
    {
        /// <summary>
        /// The list of attributes in the cabinet specified by the nCabinet parameter.
        /// </summary>
        /// <value>The list of attributes in the cabinet specified by the nCabinet parameter.</value>
        [DataMember(Name="rows", EmitDefaultValue=false)]
        public List<CustomAttribute> Items { get; set; }

    }

}
