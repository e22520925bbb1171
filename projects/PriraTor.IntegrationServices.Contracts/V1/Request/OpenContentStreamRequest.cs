using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Models;

namespace PriraTor.IntegrationServices.Contracts.V1.Request
{
    /// <summary>A node whose content to open, with the connection and download settings.</summary>
    public class OpenContentStreamRequest
    {
        public IEnumerable<SettingValue> ConnectionSettings { get; set; }

        public ClientAuthorisation ClientAuthorisation { get; set; }

        public IEnumerable<SettingValue> DownloadSettings { get; set; }

        public string NodeId { get; set; }
    }
}
