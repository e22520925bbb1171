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
    /// Defines CreateKeyPairResponse
    /// </summary>
    [DataContract]
    public class CreateKeyPairResponse 
    {
        /// <summary>
        /// Display name of the Nd.Document.API.Model.KeyPairSummary. A user-defined name.
        /// </summary>
        /// <value>Display name of the Nd.Document.API.Model.KeyPairSummary. A user-defined name.</value>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }

    }

}
