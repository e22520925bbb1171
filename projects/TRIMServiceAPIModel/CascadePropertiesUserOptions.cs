using ServiceStack;
using ServiceStack.DataAnnotations;
using System.Runtime.Serialization;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Access Remote GARROLOR's cascademetadata settings
    /// </summary>
    [DataContract]
    [Route("/UserOptions/CascadeProperties", "POST")]
    [Api("Update CascadeProperties", BodyParameter = 0)]
    public class CascadePropertiesUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
    }
}
