/*
 * Plain data for one browse tree node with no behaviour of its own; Properties stays null unless a
 * caller sets it, since nothing here initialises it.
 */
using System.Collections.Generic;

namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>A node of a browse tree.</summary>
    public class BrowseNode
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public bool CanSelect { get; set; }

        public bool IsContainer { get; set; }

        public bool HasChildren { get; set; }

        public string ParentId { get; set; }

        public string ParentName { get; set; }

        public Dictionary<string, string> Properties { get; set; }
    }
}
