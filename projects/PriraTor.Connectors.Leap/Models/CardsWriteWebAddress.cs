using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Web address
    /// </summary>
    [DataContract]
    public class CardsWriteWebAddress
    {

        /// <summary>
        /// email|web|email2|web2
        /// </summary>
        /// <value>email|web|email2|web2</value>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            /// <summary>
            /// Enum Email for email
            /// </summary>
            [EnumMember(Value = "email")]
            Email = 1,
            /// <summary>
            /// Enum Web for web
            /// </summary>
            [EnumMember(Value = "web")]
            Web = 2,
            /// <summary>
            /// Enum Email2 for email2
            /// </summary>
            [EnumMember(Value = "email2")]
            Email2 = 3,
            /// <summary>
            /// Enum Web2 for web2
            /// </summary>
            [EnumMember(Value = "web2")]
            Web2 = 4
        }
        /// <summary>
        /// email|web|email2|web2
        /// </summary>
        /// <value>email|web|email2|web2</value>
        [DataMember(Name = "type", EmitDefaultValue = false)]
        public TypeEnum? Type { get; set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [DataMember(Name = "value", EmitDefaultValue = false)]
        public string Value { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CardsWriteWebAddress" /> class.
        /// </summary>
        public CardsWriteWebAddress() { }
    }

}
