using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Models.Types;

namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>A query of one search type: its filters joined by Operator.</summary>
    public class SearchQuery
    {
        public string TypeId { get; set; }

        public LogicalOperators Operator { get; set; }

        public IEnumerable<SearchFilter> Filters { get; set; }
    }
}
