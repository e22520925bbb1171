/*
 * Shows a dialog tree of Content Server nodes built on NodeTreeView and returns the node the user
 * selects. BrowseSettings decides which roots are shown, which node types appear and may be
 * picked, and whether hidden items appear. ShowForm turns each root choice into a node and loads
 * the tree. It then wires selection so that OK is enabled only on a node whose subtype is in
 * SelectableNodeTypes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.Forms;
using global::LivelinkECM.Interfaces;

namespace PriraTor.Plugins.LivelinkECM.Forms
{
    /// <summary>
    /// Lets the user pick a node below the chosen workspaces (or a given folder); only the selectable node
    /// types can be picked.
    /// </summary>
    public class BrowseFolders_Form : BaseForm
    {
        /// <summary>
        /// These are the roots a browse can start from; SpecifiedFolder uses ParentVolume and
        /// ParentID from BrowseSettings.
        /// </summary>
        public enum ParentNodeType_Enum
        {
            EnterpriseWorkspace,
            PersonalWorkspace,
            CategoryWorkspace,
            SpecifiedFolder
        }

        /// <summary>
        /// What the tree shows and what may be picked; ParentID and ParentVolume name the specified folder.
        /// </summary>
        public class BrowseSettings
        {
            /// <summary>
            /// A type that is visible but not selectable can be browsed through but not picked; a
            /// selectable type that is not visible never appears.
            /// </summary>
            public List<NodeTypes> SelectableNodeTypes = new List<NodeTypes>();
            public List<NodeTypes> VisibleNodeTypes = new List<NodeTypes>();
            public List<ParentNodeType_Enum> RootWorkspaces = new List<ParentNodeType_Enum>();
            public bool ShowHiddenItems;
            public int ParentID;
            public int ParentVolume;
        }

        private readonly NodeTreeView _tree = new NodeTreeView { Dock = DockStyle.Fill };
        private readonly Button _okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Enabled = false };

        public BrowseFolders_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "BrowseFolders_Form";
            Text = "Browse Content Server";
            StartPosition = FormStartPosition.CenterParent;
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, _okButton });
            Controls.Add(_tree);
            Controls.Add(buttons);
            AcceptButton = _okButton;
            CancelButton = cancel;
        }

        /// <summary>
        /// The node picked last (kept, as Mono's tree forgets its selection when the dialog closes).
        /// </summary>
        public NodeInfo SelectedNode { get; private set; }

        public DialogResult ShowForm(Connection connection, BrowseSettings settings, SettingStores store)
        {
            SettingsStore = store;
            var connector = connection.LLProxy.Connector;
            // Each root choice becomes one node: SpecifiedFolder is fetched by volume and ID, the
            // two named workspaces map to their WorkspaceTypes, and any other value falls to the
            // category workspace.
            var roots = settings.RootWorkspaces.Select(root =>
                root == ParentNodeType_Enum.SpecifiedFolder ? connector.GetNode(settings.ParentVolume, settings.ParentID)
                : connector.GetWorkspacesInfo(root == ParentNodeType_Enum.EnterpriseWorkspace ? WorkspaceTypes.EnterpriseWorkspace
                    : root == ParentNodeType_Enum.PersonalWorkspace ? WorkspaceTypes.PersonalWorkspace : WorkspaceTypes.CategoryWorkspace));
            // ToList runs the server calls here, in RootWorkspaces order; Load drops any root that
            // comes back null.
            _tree.Load(connection, roots.ToList(), settings.VisibleNodeTypes, settings.ShowHiddenItems);
            _tree.AfterSelect += (s, e) =>
            {
                // SelectedNode is set on every selection, even when OK stays disabled because the
                // node's subtype is not selectable.
                SelectedNode = _tree.SelectedNodeInfo;
                _okButton.Enabled = SelectedNode != null && settings.SelectableNodeTypes.Contains(SelectedNode.SubType);
            };
            return ShowDialog();
        }
    }
}
