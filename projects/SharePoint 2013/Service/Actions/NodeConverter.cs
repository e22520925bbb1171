/*
 * Converts library nodes into the SDK's browse and search nodes under one rule: the node URL is
 * the id, and every type except FILE is a container reported as having children, without checking
 * whether it has any. Both kinds also carry the node type and server-relative URL as properties.
 */
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Service.Actions.Browse;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.SharePoint2013.Library;

namespace PriraTor.Connectors.SharePoint2013.Service.Actions
{
    /// <summary>
    /// Browse and search nodes for SharePoint nodes: the node's URL is its id; only files have no children.
    /// </summary>
    internal static class NodeConverter
    {
        public static BrowseNode ToBrowseNode(SPNode node) => new BrowseNode
        {
            Id = node.URL,
            Name = node.Name,
            CanSelect = true,
            IsContainer = node.Type != SPNodeType.FILE,
            HasChildren = node.Type != SPNodeType.FILE,
            Properties = Properties(node)
        };

        /// <summary>
        /// Same mapping as a browse node plus the parent id; CanSelect is not set here.
        /// </summary>
        public static SearchNode ToSearchNode(SPNode node, string parent_id) => new SearchNode
        {
            Id = node.URL,
            Name = node.Name,
            IsContainer = node.Type != SPNodeType.FILE,
            HasChildren = node.Type != SPNodeType.FILE,
            ParentId = parent_id,
            Properties = Properties(node)
        };

        private static Dictionary<string, string> Properties(SPNode node) => new Dictionary<string, string>
        {
            ["Type"] = node.Type.ToString(),
            ["ServerRelativeUrl"] = node.ServerRelativeUrl
        };
    }
}
