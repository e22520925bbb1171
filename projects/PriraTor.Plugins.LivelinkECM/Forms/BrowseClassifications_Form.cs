/*
 * Shows the Records Management classification tree in a dialog and returns the classification the
 * user selects. ShowForm stores the connection, adds the root classification and expands it.
 * Expanding any node runs the BeforeExpand handler, which swaps the placeholder CreateTreeNode
 * gave a classification with children for the children read from the server. Each tree node
 * carries its ClassificationInfo in Tag, and selecting one sets SelectedClassification and enables
 * OK.
 */
using System.Linq;
using System.Windows.Forms;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.Forms;
using global::LivelinkECM.Interfaces;

namespace PriraTor.Plugins.LivelinkECM.Forms
{
    /// <summary>
    /// Lets the user pick a Records Management classification from the classification tree, whose children
    /// are read as it is expanded.
    /// </summary>
    public class BrowseClassifications_Form : BaseForm
    {
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly Button _okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Enabled = false };
        private Connection _connection;

        public BrowseClassifications_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "BrowseClassifications_Form";
            Text = "Browse Classifications";
            StartPosition = FormStartPosition.CenterParent;
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, _okButton });
            Controls.Add(_tree);
            Controls.Add(buttons);
            AcceptButton = _okButton;
            CancelButton = cancel;
            // A node whose Tag is not a ClassificationInfo sets SelectedClassification to null and
            // disables OK.
            _tree.AfterSelect += (s, e) => _okButton.Enabled = (SelectedClassification = e.Node.Tag as ClassificationInfo) != null;
            _tree.BeforeExpand += (s, e) =>
            {
                // A classification with children holds one empty placeholder until they are read.
                if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)
                {
                    // Clearing first removes the placeholder; the children added next all carry a
                    // Tag, so the check above fails afterwards and each node is read only once.
                    e.Node.Nodes.Clear();
                    e.Node.Nodes.AddRange(_connection.LLProxy.RecordsManagement.GetClassificationChildren(((ClassificationInfo)e.Node.Tag).ID).Select(CreateTreeNode).ToArray());
                }
            };
        }

        /// <summary>
        /// The classification picked last (kept, as Mono's tree forgets its selection when the dialog closes).
        /// </summary>
        public ClassificationInfo SelectedClassification { get; private set; }

        public DialogResult ShowForm(Connection connection, SettingStores store)
        {
            // This must be set before the Expand below, because expanding the root runs the
            // handler that reads children through _connection.
            _connection = connection;
            SettingsStore = store;
            _tree.Nodes.Add(CreateTreeNode(connection.LLProxy.RecordsManagement.GetClassificationRoot()));
            _tree.Nodes[0].Expand();
            return ShowDialog();
        }

        /// <summary>
        /// A placeholder child makes the tree show an expand sign without asking the server; a
        /// classification without children gets none and so cannot be expanded.
        /// </summary>
        private static TreeNode CreateTreeNode(ClassificationInfo classification)
        {
            var tree_node = new TreeNode(classification.Name) { Tag = classification };
            if (classification.HasChildren)
            {
                tree_node.Nodes.Add(new TreeNode());
            }
            return tree_node;
        }
    }
}
