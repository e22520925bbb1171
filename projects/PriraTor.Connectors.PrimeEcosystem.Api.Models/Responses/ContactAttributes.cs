using System.Runtime.Serialization;

namespace PriraTor.Connectors.PrimeEcosystem.Api.Models.Responses
{
    /// <summary>The attributes of a contact; no caller reads one yet.</summary>
    [DataContract]
    public class ContactAttributes
    {
    }
}
