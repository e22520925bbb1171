using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Models;

namespace PriraTor.IntegrationServices.Contracts.V1.Request
{
    /// <summary>The connection settings to get the default upload properties for.</summary>
    public class GetDefaultUploadPropertiesRequest
    {
        public IEnumerable<SettingValue> ConnectionSettings { get; set; }

        public ClientAuthorisation ClientAuthorisation { get; set; }
    }
}
