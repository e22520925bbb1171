using ServiceStack;
using ServiceStack.DataAnnotations;
using System.Runtime.Serialization;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Access Remote GARROLOR's blockedsearchmethods settings
    /// </summary>
    [DataContract]
    [Route("/UserOptions/BlockedSearchMethods", "POST")]
    [Api("Update BlockedSearchMethods", BodyParameter = 0)]
    public class BlockedSearchMethodsUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
    }
}
