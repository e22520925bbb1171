/*
 * Declares the GET /OpenIdInfo request, which takes no inputs and is kept off the metadata pages.
 * Its reply gives the time left before the OpenID Connect session expires, as a double.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [Exclude(Feature.Metadata)]
    [Route("/OpenIdInfo", "GET")]
    [Api(Description = "Service to return information re session expiry when using OpenId  Connect.  Can be used to warn a user that their authentication is soon to expire or has expired.")]
    public class OpenIdInfo    
    {
    }

    public class OpenIdInfoResonse
    {
        [DataMember(Name = "OpenIdInfoSessionExpiresIn")]
        public double SessionExpiresIn { get; set; }
        
    }
   
}
