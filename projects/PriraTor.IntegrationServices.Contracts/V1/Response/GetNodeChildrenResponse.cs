using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Models;

namespace PriraTor.IntegrationServices.Contracts.V1.Response
{
    /// <summary>The children of a browse node and their property columns.</summary>
    public class GetNodeChildrenResponse
    {
        public StatusCode StatusCode { get; set; }

        public IEnumerable<string> Errors { get; set; }

        public IEnumerable<NodeProperty> DisplayProperties { get; set; }

        public IEnumerable<BrowseNode> Children { get; set; }
    }
}
