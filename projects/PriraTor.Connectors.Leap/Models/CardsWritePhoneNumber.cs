using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// PhoneNumber
    /// </summary>
    [DataContract]
    public class CardsWritePhoneNumber
    {

        /// <summary>
        /// phone|fax|mobile|home|work|mobile2|mobile3
        /// </summary>
        /// <value>phone|fax|mobile|home|work|mobile2|mobile3</value>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            /// <summary>
            /// Enum Phone for phone
            /// </summary>
            [EnumMember(Value = "phone")]
            Phone = 1,
            /// <summary>
            /// Enum Fax for fax
            /// </summary>
            [EnumMember(Value = "fax")]
            Fax = 2,
            /// <summary>
            /// Enum Mobile for mobile
            /// </summary>
            [EnumMember(Value = "mobile")]
            Mobile = 3,
            /// <summary>
            /// Enum Home for home
            /// </summary>
            [EnumMember(Value = "home")]
            Home = 4,
            /// <summary>
            /// Enum Work for work
            /// </summary>
            [EnumMember(Value = "work")]
            Work = 5,
            /// <summary>
            /// Enum Mobile2 for mobile2
            /// </summary>
            [EnumMember(Value = "mobile2")]
            Mobile2 = 6,
            /// <summary>
            /// Enum Mobile3 for mobile3
            /// </summary>
            [EnumMember(Value = "mobile3")]
            Mobile3 = 7
        }
        /// <summary>
        /// phone|fax|mobile|home|work|mobile2|mobile3
        /// </summary>
        /// <value>phone|fax|mobile|home|work|mobile2|mobile3</value>
        [DataMember(Name = "type", EmitDefaultValue = false)]
        public TypeEnum? Type { get; set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [DataMember(Name = "value", EmitDefaultValue = false)]
        public string Value { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CardsWritePhoneNumber" /> class.
        /// </summary>
        public CardsWritePhoneNumber() { }
    }

}
