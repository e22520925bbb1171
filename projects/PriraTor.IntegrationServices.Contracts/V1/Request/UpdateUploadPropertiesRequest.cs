using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Models;

namespace PriraTor.IntegrationServices.Contracts.V1.Request
{
    /// <summary>The upload settings and fields to update, and whether to get the custom fields.</summary>
    public class UpdateUploadPropertiesRequest
    {
        public IEnumerable<SettingValue> ConnectionSettings { get; set; }

        public ClientAuthorisation ClientAuthorisation { get; set; }

        public IEnumerable<SettingValue> UploadSettings { get; set; }

        public IEnumerable<UploadField> BuiltinFields { get; set; }

        public IEnumerable<UploadField> CustomFields { get; set; }

        public bool GetCustomUploadFields { get; set; }
    }
}
