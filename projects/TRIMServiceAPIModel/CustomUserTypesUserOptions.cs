using ServiceStack;
using ServiceStack.DataAnnotations;
using System.Runtime.Serialization;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Access Remote GARROLOR's custom user types settings
    /// </summary>
    [DataContract]
    [Route("/UserOptions/CustomUserTypes", "POST")]
    [Api("Update CustomUserTypes", BodyParameter = 0)]
    public class CustomUserTypesUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
    }
}
