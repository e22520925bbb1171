/*
 * Collects every checked node of a tree, at any depth, into a list by a recursive walk.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace PriraTor.Windows.WinForms.Extensions
{
    public static class TreeViewExtensions
    {
        /// <summary>
        /// Retrieves a <see cref="List{TreeNode}"/> of checked <see cref="TreeNode"/>s
        /// </summary>
        public static List<TreeNode> CheckedNodes(this TreeView tree_view)
        {
            var checked_nodes = new List<TreeNode>();
            // The recursion fills this shared list in place.
            GetCheckedNodes(tree_view.Nodes, checked_nodes);
            return checked_nodes;
        }

        /// <summary>
        /// Depth-first pre-order: each node comes before its descendants, and children of unchecked
        /// nodes are still visited.
        /// </summary>
        private static void GetCheckedNodes(TreeNodeCollection nodes, List<TreeNode> checked_nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                {
                    checked_nodes.Add(node);
                }
                GetCheckedNodes(node.Nodes, checked_nodes);
            }
        }
    }
}
