using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Models;

namespace PriraTor.IntegrationServices.Contracts.V1.Request
{
    /// <summary>The connection settings to get the sign-in parameters for.</summary>
    public class InteractiveAuthorisationParametersRequest
    {
        public IEnumerable<SettingValue> ConnectionSettings { get; set; }
    }
}
