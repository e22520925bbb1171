using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.Forms;
using global::LivelinkECM.Interfaces;

namespace PriraTor.Plugins.LivelinkECM.Forms
{
    /// <summary>
    /// Saves the scanned document to Content Server: as a new document in the folder the user picks, or as a
    /// new version of the document the user picks. The default node, when given, is listed first and picked.
    /// </summary>
    public class Output_Form : BaseForm
    {
        private static readonly NodeTypes[] VisibleNodeTypes = { NodeTypes.kntFolder, NodeTypes.kntProject, NodeTypes.kntDocument };

        private readonly NodeTreeView _tree = new NodeTreeView { Dock = DockStyle.Fill };
        private readonly TextBox _nameBox = new TextBox { Dock = DockStyle.Fill };
        private readonly Button _saveButton = new Button { Text = "Save", Enabled = false };
        private Connection _connection;

        public Output_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "Output_Form";
            Text = "Save to Content Server";
            StartPosition = FormStartPosition.CenterParent;
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, _saveButton });
            var name = new Panel { Dock = DockStyle.Top, Height = 26 };
            name.Controls.Add(_nameBox);
            name.Controls.Add(new Label { Text = "Document name", Dock = DockStyle.Left, Width = 100 });
            Controls.Add(_tree);
            Controls.Add(name);
            Controls.Add(buttons);
            AcceptButton = _saveButton;
            CancelButton = cancel;
            _tree.AfterSelect += (s, e) => _saveButton.Enabled = _tree.SelectedNodeInfo != null;
            _saveButton.Click += (s, e) => Save();
        }

        public string DocumentPath { get; set; }

        public NodeInfo DefaultSelectedNode { get; set; }

        public DialogResult ShowForm(Connection connection, SettingStores store)
        {
            _connection = connection;
            SettingsStore = store;
            _nameBox.Text = Path.GetFileName(DocumentPath);
            var connector = connection.LLProxy.Connector;
            _tree.Load(connection, new[] { DefaultSelectedNode, connector.GetWorkspacesInfo(WorkspaceTypes.EnterpriseWorkspace),
                connector.GetWorkspacesInfo(WorkspaceTypes.PersonalWorkspace) }, VisibleNodeTypes, false);
            if (DefaultSelectedNode != null)
            {
                _tree.SelectedNode = _tree.Nodes[0];
            }
            return ShowDialog();
        }

        /// <summary>
        /// A picked document gets a new version, a picked folder a new document; the dialog closes only when the
        /// server took it, and its ID is the plugin's recent document.
        /// </summary>
        private void Save()
        {
            var target = _tree.SelectedNodeInfo;
            var connector = _connection.LLProxy.Connector;
            int document_id = target.ID;
            bool saved = target.SubType == NodeTypes.kntDocument
                ? connector.AddVersion(target, DocumentPath, null, "", false)
                : connector.CreateDocument(target.VolumeId, target.ID, _nameBox.Text, DocumentPath, null, "", false, false, ref document_id);
            if (!saved)
            {
                _pluginLogger.LogUserErrorMessage("Unable to save the document to Content Server - " + connector.GetErrorMessage());
                return;
            }
            _connection.PreviousDocumentReference = document_id.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
