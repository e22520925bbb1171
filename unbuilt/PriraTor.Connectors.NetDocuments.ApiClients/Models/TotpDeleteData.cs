using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// &#39;The body is required if a validation email or SMS has been previously sent.&#39;
    /// </summary>
    [DataContract]
    public class TotpDeleteData
    { 
        /// <summary>
        /// The email received on your registered account.
        /// </summary>
        /// <value>The email received on your registered account.</value>
        [DataMember(Name="ValidationEmail", EmitDefaultValue=false)]
        public string ValidationEmail { get; set; }
    }
}
