/*
 * Returns lookup values as Name/Value pairs. Like CheckUserAuthResponse, it can flag that
 * interactive sign-in is required.
 */
using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Models;

namespace PriraTor.IntegrationServices.Contracts.V1.Response
{
    /// <summary>The values a lookup found.</summary>
    public class LookupResponse
    {
        public StatusCode StatusCode { get; set; }

        public IEnumerable<string> Errors { get; set; }

        public bool InteractiveAuthorisationRequired { get; set; }

        public IEnumerable<LookupValue> Values { get; set; }
    }
}
