using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Response;

namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>The upload settings and fields after an update, with the custom fields when asked for.</summary>
    public class UpdateUploadPropertiesResponse
    {
        public StatusCode StatusCode { get; set; }

        public IEnumerable<string> Errors { get; set; }

        public IEnumerable<Setting> UploadSettings { get; set; }

        public IEnumerable<UploadField> BuiltinFields { get; set; }

        public IEnumerable<UploadField> CustomFields { get; set; }

        public IEnumerable<string> FieldTypes { get; set; }

        public bool AllowUserToAddFields { get; set; }
    }
}
