/*
 * Returns a single browse node and the NodeProperty columns to display for it, with StatusCode and
 * Errors describing the outcome.
 */
using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Models;

namespace PriraTor.IntegrationServices.Contracts.V1.Response
{
    /// <summary>A browse node and its property columns.</summary>
    public class GetNodeResponse
    {
        public StatusCode StatusCode { get; set; }

        public IEnumerable<string> Errors { get; set; }

        public IEnumerable<NodeProperty> DisplayProperties { get; set; }

        public BrowseNode Node { get; set; }
    }
}
