using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using global::LivelinkECM.Interfaces;

namespace PriraTor.Plugins.LivelinkECM.Forms
{
    /// <summary>
    /// A tree of Content Server nodes below the given roots; a container's children are read when it is first
    /// expanded, and only the visible node types (and hidden items when asked) are shown.
    /// </summary>
    public class NodeTreeView : TreeView
    {
        private Connection _connection;
        private ICollection<NodeTypes> _visibleNodeTypes;
        private bool _showHiddenItems;

        public NodeTreeView()
        {
            HideSelection = false;
        }

        /// <summary>
        /// The node information of the selected tree node, null for none.
        /// </summary>
        public NodeInfo SelectedNodeInfo
        {
            get { return SelectedNode == null ? null : SelectedNode.Tag as NodeInfo; }
        }

        public void Load(Connection connection, IEnumerable<NodeInfo> roots, ICollection<NodeTypes> visible_node_types, bool show_hidden_items)
        {
            _connection = connection;
            _visibleNodeTypes = visible_node_types;
            _showHiddenItems = show_hidden_items;
            Nodes.Clear();
            Nodes.AddRange(roots.Where(node => node != null).Select(CreateTreeNode).ToArray());
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            // A container holds one empty placeholder until its children are read.
            if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)
            {
                var children = _connection.LLProxy.Connector.GetSubNodes((NodeInfo)e.Node.Tag) ?? new NodeInfo[0];
                e.Node.Nodes.Clear();
                e.Node.Nodes.AddRange(children
                    .Where(node => _visibleNodeTypes.Contains(node.SubType) && (_showHiddenItems || node.Display != DisplayTypes.Hidden))
                    .Select(CreateTreeNode).ToArray());
            }
            base.OnBeforeExpand(e);
        }

        private static TreeNode CreateTreeNode(NodeInfo node)
        {
            var tree_node = new TreeNode(node.Name) { Tag = node };
            if (node.Container)
            {
                tree_node.Nodes.Add(new TreeNode());
            }
            return tree_node;
        }
    }
}
