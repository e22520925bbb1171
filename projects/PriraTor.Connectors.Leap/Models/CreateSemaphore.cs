using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models 
{
    /// <summary>
    /// Semaphore request, of which only set members are sent. InvoiceTransactionMode is a bare
    /// int?.
    /// </summary>
    [DataContract]
    public class CreateSemaphore {
        /// <summary>
        /// Gets or Sets SemaphoreName
        /// </summary>
        [DataMember(Name="SemaphoreName", EmitDefaultValue=false)]
        public string SemaphoreName { get; set; }
        /// <summary>
        /// Gets or Sets InvoiceTransactionMode
        /// </summary>
        [DataMember(Name="InvoiceTransactionMode", EmitDefaultValue=false)]
        public int? InvoiceTransactionMode { get; set; }
    }
}
