using System.Collections.Generic;

namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>A kind of search an integration offers.</summary>
    public class SearchType
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public IEnumerable<SearchField> Fields { get; set; }
    }
}
