using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Organisation details - trustee
    /// </summary>
    [DataContract]
    public class CardsWriteTrustee
    {

        /// <summary>
        /// company|individual
        /// </summary>
        /// <value>company|individual</value>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum CompanyEnum
        {
            /// <summary>
            /// Enum Company for company
            /// </summary>
            [EnumMember(Value = "company")]
            Company = 1,
            /// <summary>
            /// Enum Individual for individual
            /// </summary>
            [EnumMember(Value = "individual")]
            Individual = 2
        }
        /// <summary>
        /// company|individual
        /// </summary>
        /// <value>company|individual</value>
        [DataMember(Name = "company", EmitDefaultValue = false)]
        public CompanyEnum? Company { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Abn
        /// </summary>
        [DataMember(Name = "abn", EmitDefaultValue = false)]
        public string Abn { get; set; }

        /// <summary>
        /// Gets or Sets Acn
        /// </summary>
        [DataMember(Name = "acn", EmitDefaultValue = false)]
        public string Acn { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CardsWriteTrustee" /> class.
        /// </summary>
        public CardsWriteTrustee() { }
    }

}
