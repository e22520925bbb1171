/*
 * Holds the username and password pair that CreateTrustPayment sends in its SecurityOverride
 * member; either value is dropped from the output when null.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract()]
    public partial class CreateTrustPaymentSecurityOverride
    {
        [DataMember(Name = "Username", EmitDefaultValue = false)]
        public string Username { get; set; }

        [DataMember(Name = "Password", EmitDefaultValue = false)]
        public string Password { get; set; }
    }
}
