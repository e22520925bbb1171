using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Models.Types;

namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>A field of a search type with the operators it allows.</summary>
    public class SearchField
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public IEnumerable<FilterOperators> Operators { get; set; }

        public string DefaultValue { get; set; }
    }
}
