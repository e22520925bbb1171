using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Models;

namespace PriraTor.IntegrationServices.Contracts.V1.Request
{
    /// <summary>A browse node whose children to get, with the connection and browse settings.</summary>
    public class GetNodeChildrenRequest
    {
        public IEnumerable<SettingValue> ConnectionSettings { get; set; }

        public ClientAuthorisation ClientAuthorisation { get; set; }

        public IEnumerable<SettingValue> BrowseSettings { get; set; }

        public string NodeId { get; set; }
    }
}
