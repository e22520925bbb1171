/*
 * Plain response data: a status plus the settings, built-in fields and field type names an upload
 * starts from.
 */
using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Response;

namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>The upload settings and built-in fields an upload starts with.</summary>
    public class GetDefaultUploadPropertiesResponse
    {
        public StatusCode StatusCode { get; set; }

        /// <summary>
        /// These sequences stay null unless set, since nothing here initialises them.
        /// </summary>
        public IEnumerable<Setting> UploadSettings { get; set; }

        public IEnumerable<UploadField> BuiltinFields { get; set; }

        public IEnumerable<string> FieldTypes { get; set; }

        public bool AllowUserToAddFields { get; set; }
    }
}
