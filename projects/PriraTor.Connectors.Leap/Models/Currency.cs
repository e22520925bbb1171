/*
 * Describes a currency with its numeric id, code, symbol and the words for its main and fractional
 * units; each null member is omitted on serialization.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract()]
    public partial class Currency
    {
        [DataMember(Name = "currencyId", EmitDefaultValue = false)]
        public int? CurrencyId { get; set; }

        [DataMember(Name = "code", EmitDefaultValue = false)]
        public string Code { get; set; }

        [DataMember(Name = "symbol", EmitDefaultValue = false)]
        public string Symbol { get; set; }

        [DataMember(Name = "word", EmitDefaultValue = false)]
        public string Word { get; set; }

        [DataMember(Name = "fractionalWord", EmitDefaultValue = false)]
        public string FractionalWord { get; set; }

        /// <summary>
        /// IsDefault is bool?, so false is emitted rather than skipped.
        /// </summary>
        [DataMember(Name = "isDefault", EmitDefaultValue = false)]
        public bool? IsDefault { get; set; }
    }
}
