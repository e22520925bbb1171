using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// When a card's future addresses take effect. No code in the tree names a member of it.
    /// </summary>
    [DataContract]
    public class CardsReadFutureAddressSettings
    {
    }
}
