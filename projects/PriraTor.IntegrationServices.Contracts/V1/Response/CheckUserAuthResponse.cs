using System.Collections.Generic;

namespace PriraTor.IntegrationServices.Contracts.V1.Response
{
    /// <summary>Whether the user's sign-in is valid against the target system.</summary>
    public class CheckUserAuthResponse
    {
        public StatusCode StatusCode { get; set; }

        public IEnumerable<string> Errors { get; set; }

        public bool InteractiveAuthorisationRequired { get; set; }
    }
}
