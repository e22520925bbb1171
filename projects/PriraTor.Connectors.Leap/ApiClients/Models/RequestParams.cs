/*
 * An empty data contract: it has no data members, so serializing it yields an object with no
 * fields.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System.Runtime.Serialization;
    
    [DataContract]
    public class RequestParams
    {
    }
}
