/*
 * Declares the POST /UserOptions/Ribbon request, which has no members, so no options are sent.
 */
using System.Runtime.Serialization;
using ServiceStack;


namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    [Route("/UserOptions/Ribbon", "POST")]
    [Api("Update Ribbon", BodyParameter = 0)]
    public class RibbonUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {

    }
}
