using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// A person as read (GET api/v2/persons/{id}). No code in the tree names a member of it.
    /// </summary>
    [DataContract]
    public class PersonsReadPerson
    {
    }
}
