using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Models;

namespace PriraTor.IntegrationServices.Contracts.V1.Request
{
    /// <summary>A search query, under ParentId when given, with the connection and search settings.</summary>
    public class SearchRequest
    {
        public IEnumerable<SettingValue> ConnectionSettings { get; set; }

        public ClientAuthorisation ClientAuthorisation { get; set; }

        public IEnumerable<SettingValue> SearchSettings { get; set; }

        public SearchQuery SearchQuery { get; set; }

        public string ParentId { get; set; }
    }
}
