/*
 * Returns the SearchNode results of a search and the NodeProperty columns whose Ids key each
 * result's Properties, with StatusCode and Errors describing the outcome.
 */
using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Models;

namespace PriraTor.IntegrationServices.Contracts.V1.Response
{
    /// <summary>The nodes a search found and their property columns.</summary>
    public class SearchResponse
    {
        public StatusCode StatusCode { get; set; }

        public IEnumerable<string> Errors { get; set; }

        public IEnumerable<NodeProperty> DisplayProperties { get; set; }

        public IEnumerable<SearchNode> Results { get; set; }
    }
}
