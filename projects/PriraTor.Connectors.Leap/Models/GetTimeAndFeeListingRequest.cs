/*
 * Request body holding one optional DateRange under the PascalCase key "DateRange", which is
 * dropped when null.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class GetTimeAndFeeListingRequest
    {
        /// <summary>
        /// Gets or Sets DateRange
        /// </summary>
        [DataMember(Name = "DateRange", EmitDefaultValue = false)]
        public DateRange DateRange { get; set; }
    }
}
