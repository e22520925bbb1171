using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// One card in a card list. No code in the tree names a member of it.
    /// </summary>
    [DataContract]
    public class CardsReadCardProfile
    {
    }
}
