using PriraTor.IntegrationServices.Contracts.V1.Models.Types;

namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>A property column of browse or search nodes; Id is the key in the nodes' Properties.</summary>
    public class NodeProperty
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }

        public PropertyTypes Type { get; set; }
    }
}
