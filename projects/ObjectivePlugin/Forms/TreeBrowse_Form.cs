using System.Collections.Generic;
using System.Windows.Forms;
using ObjectivePlugin.Plugin;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.Forms;

namespace ObjectivePlugin.Forms
{
    /// <summary>
    /// A tree of Objective objects that loads a node's children when it is first expanded; OK returns the picked
    /// node's id and name (node Name and Text; Tag is its NodeItemType).
    /// </summary>
    internal abstract class TreeBrowse_Form : BaseForm
    {
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, ImageList = new ImageList() };
        private readonly Button _okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Enabled = false };

        protected TreeBrowse_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            StartPosition = FormStartPosition.CenterScreen;
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, _okButton });
            Controls.Add(_tree);
            Controls.Add(buttons);
            AcceptButton = _okButton;
            CancelButton = cancel;
            _tree.BeforeExpand += (s, e) =>
            {
                // A node that may have children holds one empty placeholder until it is opened.
                if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)
                {
                    FormUtil.SetWaitCursor(this);
                    e.Node.Nodes.Clear();
                    e.Node.Nodes.AddRange(new List<TreeNode>(LoadChildren(e.Node)).ToArray());
                    FormUtil.SetDefaultCursor(this);
                }
            };
            _tree.AfterSelect += (s, e) => _okButton.Enabled = CanPick(Picked = e.Node);
            _tree.NodeMouseDoubleClick += (s, e) => { if (CanPick(e.Node)) { DialogResult = DialogResult.OK; } };
        }

        /// <summary>The node last selected (the tree drops its selection when the dialog closes).</summary>
        protected TreeNode Picked { get; private set; }

        /// <summary>The children of an opened node.</summary>
        protected abstract IEnumerable<TreeNode> LoadChildren(TreeNode node);

        protected abstract bool CanPick(TreeNode node);

        protected TreeNode NewNode(string id, string name, ObjectiveHelper.NodeItemType type, bool may_have_children, string file_extension = "")
        {
            var icon = ObjectiveHelper.GetNodeIconIndex(_tree.ImageList, type, file_extension);
            var node = new TreeNode(name, icon, icon) { Name = id, Tag = type };
            if (may_have_children)
            {
                node.Nodes.Add(new TreeNode());
            }
            return node;
        }

        /// <summary>Shows the roots; on OK the picked node's id and name, else both empty.</summary>
        protected DialogResult ShowTree(string title, IEnumerable<TreeNode> roots, bool expand_roots, out string id, out string name)
        {
            Text = title;
            foreach (var root in roots)
            {
                _tree.Nodes.Add(root);
                if (expand_roots)
                {
                    root.Expand();
                }
            }

            var result = ShowDialog();
            var picked = result == DialogResult.OK ? Picked : null;
            id = picked?.Name ?? "";
            name = picked?.Text ?? "";
            return result;
        }
    }
}
