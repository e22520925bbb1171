using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// A phone number in a card's or person's phoneNumberList. No code in the tree names a member of it.
    /// </summary>
    [DataContract]
    public class PhoneNumberJson
    {
    }
}
