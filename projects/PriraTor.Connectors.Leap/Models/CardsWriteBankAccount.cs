using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// The bank account written with a card. No code in the tree names a member of it.
    /// </summary>
    [DataContract]
    public class CardsWriteBankAccount
    {
    }
}
