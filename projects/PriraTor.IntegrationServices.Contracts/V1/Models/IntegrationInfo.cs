/*
 * Plain data on one integration: its id, name, licence state and which operations it supports,
 * each as a separate flag.
 */
namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>An integration (connector or upload plugin) and what it supports.</summary>
    public class IntegrationInfo
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }

        public bool IsLicensed { get; set; }

        /// <summary>
        /// Each Supports flag stands alone, none implies another, and all default to false.
        /// </summary>
        public bool SupportsBrowse { get; set; }

        public bool SupportsDownload { get; set; }

        public bool SupportsLookup { get; set; }

        public bool SupportsSearch { get; set; }

        public bool SupportsUpload { get; set; }
    }
}
