/*
 * Declares the GET /WSFedInfo request, which takes no inputs and is kept off the metadata pages.
 * Its reply gives the WS-Federation session's validity window, the sign-in URL, the key expiration
 * time and whether the caller is authenticated.
 */
using System;
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [Exclude(Feature.Metadata)]
    [Route("/WSFedInfo", "GET")]
    [Api(Description = "Service to return information re session expiry when using ADFS WS-Fed.  Can be used to warn a user that their authentication is soon to expire or has expired.")]
    public class WSFedInfo
    {
    }

    public class WSFedInfoResponse
    {
        /// <summary>
        /// The DateTime members are listed as strings in the metadata. A non-nullable DateTime left
        /// unset serializes as DateTime.MinValue rather than being omitted.
        /// </summary>
        [ApiMember(DataType = "string", Name = "WSFedInfoValidFrom", IsRequired = false, ParameterType = "query")]
        [DataMember(Name = "WSFedInfoValidFrom")]
        public DateTime ValidFrom { get; set; }

        [ApiMember(DataType = "string", Name = "WSFedInfoValidTo", IsRequired = false, ParameterType = "query")]
        [DataMember(Name = "WSFedInfoValidTo")]
        public DateTime ValidTo { get; set; }

        [ApiMember(DataType = "string", Name = "WSFedInfoSignInURL", IsRequired = false, ParameterType = "query")]
        [DataMember(Name = "WSFedInfoSignInURL")]
        public string SignInURL { get; set; }

        [ApiMember(DataType = "string", Name = "WSFedInfoKeyExpirationTime", IsRequired = false, ParameterType = "query")]
        [DataMember(Name = "WSFedInfoKeyExpirationTime")]
        public DateTime KeyExpirationTime { get; set; }

        /// <summary>
        /// False when not set, so a default reply reads as not authenticated.
        /// </summary>
        [ApiMember(DataType = "boolean", Name = "WSFedInfoIsAuthenticated", IsRequired = false, ParameterType = "query")]
        [DataMember(Name = "WSFedInfoIsAuthenticated")]
        public bool IsAuthenticated { get; set; }
    }

}
