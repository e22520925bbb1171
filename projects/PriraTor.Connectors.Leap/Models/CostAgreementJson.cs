using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// Cost agreement flag with a received date. ReceivedDate is a string, so no date parsing or
    /// format check happens here.
    /// </summary>
    [DataContract]
    public class CostAgreementJson
    {
        /// <summary>
        /// Gets or Sets Required
        /// </summary>
        [DataMember(Name="required", EmitDefaultValue=false)]
        public bool? Required { get; set; }

        /// <summary>
        /// Gets or Sets ReceivedDate
        /// </summary>
        [DataMember(Name="receivedDate", EmitDefaultValue=false)]
        public string ReceivedDate { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CostAgreementJson" /> class.
        /// </summary>
        public CostAgreementJson() { }
    }
}
