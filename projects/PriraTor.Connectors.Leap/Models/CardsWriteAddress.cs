using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// A current or future address written with a card. No code in the tree names a member of it.
    /// </summary>
    [DataContract]
    public class CardsWriteAddress
    {
    }
}
