using System;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Object used to update or represent the Sort and Filter user options.		
    /// </summary>
    [DataContract]
    [Route("/UserOptions/SortAndFilter", "POST")]
    [Api("Update SortAndFilter")]
    public class SortAndFilterUserOptions
        : IUserOptions, IReturn<UserOptionsResponse>
    {
    }
}
