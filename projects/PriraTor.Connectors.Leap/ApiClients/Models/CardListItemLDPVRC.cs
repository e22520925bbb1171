using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    /// <summary>
    /// One card in a card-list response. No code in the tree names a member of it.
    /// </summary>
    [DataContract]
    public class CardListItemLDPVRC
    {
    }
}
