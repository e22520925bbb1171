using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// A person to create (POST api/v2/persons). No code in the tree names a member of it.
    /// </summary>
    [DataContract]
    public class PersonsCreatePerson
    {
    }
}
