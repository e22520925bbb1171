/*
 * Builds the tree lazily. On load it shows either the libraries or the configured start library or
 * folder. Each library or folder node carries a placeholder child, which is swapped for its real
 * children the first time the node is expanded. Every real tree node's Tag holds the Node it
 * shows, and selecting a tree node copies that Node into _selected. OK is enabled only when the
 * options allow choosing that kind of node. Server calls block on their async results on the UI
 * thread, and an unsuccessful result is logged as a user error and adds nothing to the tree.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.MelriDex.Library;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.MelriDex.UI.Forms
{
    /// <summary>
    /// Browses the server's libraries, folders and documents as a tree, loading each level when it is expanded, and
    /// lets the user choose a folder or a document (and, for an association, its association type).
    /// </summary>
    public class ChooseFolder_Form : Form
    {
        private readonly IContext _context;
        private readonly ServiceClient _client;
        private readonly ChooseFolderDialogOptions _options;
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly ComboBox _associationType = new ComboBox { Dock = DockStyle.Bottom, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Button _ok = new Button { Text = "OK", Enabled = false };
        /// <summary>
        /// Set on every selection change, including to null when the selected tree node has no Node
        /// tag, as with the placeholder.
        /// </summary>
        private Node _selected;

        public ChooseFolder_Form(IContext context, ServiceClient client, ChooseFolderDialogOptions options)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _client = client ?? throw new ArgumentNullException(nameof(client));
            _options = options ?? throw new ArgumentNullException(nameof(options));
            Name = "ChooseFolder_Form";
            Text = options.CanSelectDocument ? "Choose a Document" : "Choose a Folder";
            ClientSize = new Size(400, 420);
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, _ok });
            Controls.Add(_tree);
            // The association box is added only when asked for. When it is left out it has no
            // items, so its SelectedIndex stays -1.
            if (options.ForAssociations)
            {
                _associationType.Items.AddRange(Enum.GetNames(typeof(AssociationTypes)));
                _associationType.SelectedIndex = 0;
                Controls.Add(_associationType);
            }
            Controls.Add(buttons);
            AcceptButton = _ok;
            CancelButton = cancel;
            // Every expansion tries to fill the node; LoadChildren itself skips nodes that are
            // already filled.
            _tree.BeforeExpand += (s, e) => LoadChildren(e.Node);
            // Assigns _selected and tests it in one step, so OK follows the latest selection.
            _tree.AfterSelect += (s, e) => _ok.Enabled = CanSelect(_selected = e.Node?.Tag as Node);
            _ok.Click += (s, e) => DialogResult = DialogResult.OK;
            Load += (s, e) => LoadRoots();
        }

        /// <summary>
        /// The chosen library, folder or document's path (kept when chosen: Mono's tree forgets its selection on closing).
        /// </summary>
        public string SelectedPath => _selected?.FullPath;

        /// <summary>
        /// Math.Max turns the -1 of an empty or unselected box into 0, so without the box this
        /// reads as the enum value 0.
        /// </summary>
        public AssociationTypes SelectedAssociationType => (AssociationTypes)Math.Max(0, _associationType.SelectedIndex);

        private bool CanSelect(Node node)
        {
            // Documents need CanSelectDocument; libraries, folders and any other node type need
            // CanSelectFolder.
            return node != null && (node.Type == NodeTypes.Document ? _options.CanSelectDocument : _options.CanSelectFolder);
        }

        private void LoadRoots()
        {
            // Trimming leading and trailing slashes makes "/Legal/" and "Legal" both a single
            // library name.
            var root = _options.RootFolderPath?.Trim('\\', '/');
            if (string.IsNullOrEmpty(root))
            {
                var libraries = _client.GetLibraryNodesAsync().GetAwaiter().GetResult();
                Add(_tree.Nodes, libraries, "Get libraries failed. ");
                return;
            }

            // A single name is a library; a longer path a folder in one.
            var start = root.Split('\\', '/').Length == 1 ? _client.GetDomainAsync(root).GetAwaiter().GetResult() : _client.GetFolderAsync(_options.RootFolderPath).GetAwaiter().GetResult();
            if (!start.Success)
            {
                _context.LogUserErrorMessage("Get root folder failed. " + start.ErrorMessage);
                return;
            }
            // Expanding the start node at once raises BeforeExpand, so its children load straight
            // away.
            Add(_tree.Nodes, start.Value).Expand();
        }

        private void LoadChildren(TreeNode tree_node)
        {
            // A node is loaded only when its one child is the untagged placeholder. A filled node,
            // or one with a single real child, is skipped. A node left empty by a failed load is
            // not fetched again.
            if (tree_node.Nodes.Count != 1 || tree_node.Nodes[0].Tag != null)
                return;

            // The placeholder is removed before the fetch, so a failed fetch leaves the node with
            // no children.
            tree_node.Nodes.Clear();
            var children = _client.GetSubNodesAsync(((Node)tree_node.Tag).FullPath).GetAwaiter().GetResult();
            Add(tree_node.Nodes, children, "Get folder contents failed. ");
        }

        private void Add(TreeNodeCollection nodes, ClientResult<System.Collections.Generic.List<Node>> result, string error)
        {
            if (!result.Success)
            {
                _context.LogUserErrorMessage(error + result.ErrorMessage);
                return;
            }

            var filter = _options.FilterFileTypes;
            // Libraries and folders always pass. A document passes only when documents may be
            // chosen and either no filter is set or its extension is in the filter, ignoring case.
            // With filter [".pdf"], "Report.PDF" passes and "notes.txt" does not.
            foreach (var node in result.Value.Where(node => node.Type != NodeTypes.Document
                || _options.CanSelectDocument && (filter == null || filter.Count == 0 || filter.Contains(Path.GetExtension(node.Name), StringComparer.OrdinalIgnoreCase))))
            {
                Add(nodes, node);
            }
        }

        /// <summary>
        /// A node for the item; a library or folder gets a placeholder child until it is expanded.
        /// </summary>
        private static TreeNode Add(TreeNodeCollection nodes, Node node)
        {
            var tree_node = nodes.Add(node.Name);
            tree_node.Tag = node;
            if (node.Type != NodeTypes.Document)
                tree_node.Nodes.Add("...");
            return tree_node;
        }
    }
}
