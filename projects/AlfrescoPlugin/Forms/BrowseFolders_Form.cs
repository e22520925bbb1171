/*
 * Shows a modal tree for browsing a repository's sites, folders and documents and picking one
 * node. ShowForm records the connector and which kinds of object may be chosen. Shown then takes
 * the first repository id and its root folder and loads the top level through
 * PopulateNodeChildren. Later levels are fetched only when a site or folder node is
 * double-clicked. Each node's Tag holds its NodeInfo: UpdateOKButton reads it to enable OK only
 * for a permitted kind, and GetNodeImageIndex reads it to choose an icon. After OK, SelectedItem
 * and ParentItem return the chosen node's info and its parent's.
 */
using PriraTor.PluginUtils.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlfrescoPlugin.Forms
{
    using AlfrescoPlugin.Alfresco;

    public class BrowseFolders_Form : PriraTor.PluginUtils.Forms.BaseForm
    {
        AlfrescoPlugin.Alfresco.IConnector _alfrescoProxy;
        /// <summary>
        /// Set once in the Shown handler and passed to every later GetChildren call.
        /// </summary>
        string _repositoryId;
        string _rootFolderId;
        /// <summary>
        /// UpdateOKButton uses this for Folder nodes and _canSelectDocument for Document nodes.
        /// Sites and any other kinds never enable OK.
        /// </summary>
        bool _canSelectFolder;
        bool _canSelectDocument;

        private IContainer components;
        private TreeView treeView1;
        private TableLayoutPanel tableLayoutPanel1;
        private Button Cancel_Button;
        private Button OK_Button;
        private ImageList imageList1;
  
        public BrowseFolders_Form(PriraTor.PluginUtils.Common.PluginSettings settings, PriraTor.PluginUtils.Common.PluginLogger logger) : base(settings, logger)
        {
            this.InitializeComponent();           
        }

        internal NodeInfo SelectedItem
        {
            // Returns null when no node is chosen or the node's Tag is not a NodeInfo.
            get { return ChosenNode == null ? null : ChosenNode.Tag as NodeInfo; }
        }

        internal NodeInfo ParentItem
        {
            // Top-level nodes have no Parent, so choosing one gives null here rather than the root
            // folder.
            get { return ((ChosenNode == null) || (ChosenNode.Parent == null)) ? null : ChosenNode.Parent.Tag as NodeInfo; }
        }

        // Mono destroys a dialog's handles as it closes, and a TreeView without its handle has no SelectedNode:
        // the node chosen with OK stands in for it then.
        private TreeNode ChosenNode { get { return treeView1.SelectedNode ?? _chosenNode; } }
        /// <summary>
        /// Only OK_Button_Click assigns this, so after Cancel ChosenNode falls back to whatever
        /// SelectedNode still reports.
        /// </summary>
        private TreeNode _chosenNode;

        internal DialogResult ShowForm(SettingStores settings_store, IConnector alfresco_proxy, bool can_select_folder, bool can_select_document)
        {
            this.SettingsStore = settings_store;
            _alfrescoProxy = alfresco_proxy;
            _canSelectFolder = can_select_folder;
            _canSelectDocument = can_select_document;

            // Returns OK only through OK_Button_Click, which can run only while UpdateOKButton has
            // the button enabled.
            return this.ShowDialog();
        }
        
        private void BrowseFolders_Form_Shown(object sender, EventArgs e)
        {
            FormUtil.SetWaitCursor(this);

            try
            {
                OK_Button.Enabled = false;
                
                var repository_ids = _alfrescoProxy.GetRepositoryIds();
                // With no repositories the tree stays empty and OK stays disabled. Failures here
                // are only logged, so the user just sees an empty tree.
                if ((repository_ids != null) && (repository_ids.Length > 0))
                {
                    _repositoryId = repository_ids[0]; 
                    _rootFolderId = _alfrescoProxy.GetRepositoryRootFolder(_repositoryId);

                    PopulateNodeChildren(null);
                }                               
            }
            catch(Exception ex)
            {
                _pluginLogger.LogException(ex);
            }
            finally
            {
                FormUtil.SetDefaultCursor(this);
            }
        }

        /// <summary>
        /// A null parent means the top level. Otherwise the node's existing children are replaced,
        /// so each double-click fetches them again. OK is disabled while loading and re-evaluated
        /// in the finally block.
        /// </summary>
        private void PopulateNodeChildren(TreeNode parent_node)
        {
            FormUtil.SetWaitCursor(this);
            OK_Button.Enabled = false;

            treeView1.BeginUpdate();
            try
            {
                ObjectTypes parent_object_type;
                string parent_object_id;

                if (parent_node != null)
                {
                    var parent_info = parent_node.Tag as NodeInfo;
            
                    parent_object_type = parent_info.ObjectType;
                    parent_object_id = parent_info.ObjectId;
            
                    parent_node.Nodes.Clear();
                }
                else
                {
                    // Treating the root as a Site lets it pass the kind check below, which fetches
                    // children only for sites and folders.
                    parent_object_type = ObjectTypes.Site;
                    parent_object_id = _rootFolderId;
                }

                // Documents and other kinds are not expanded: their node is only cleared, which it
                // already was.
                if ((parent_object_type == ObjectTypes.Site) || (parent_object_type == ObjectTypes.Folder))
                {
                    var items = _alfrescoProxy.GetChildren(_repositoryId, parent_object_id);
                    if (items != null)
                    {
                        foreach (var item in items)
                        {
                            // Documents flagged as working copies are left out. Every non-document
                            // item is added, whatever its flag.
                            if ((item.ObjectType != ObjectTypes.Document) || (item.IsWorkingCopy == false))
                            {
                                var node = new TreeNode();
                                // An empty or null title falls back to Name.
                                node.Text = string.IsNullOrEmpty(item.Title) ? item.Name : item.Title;
                                node.ImageIndex = GetNodeImageIndex(item);
                                node.SelectedImageIndex = node.ImageIndex;
                                node.Tag = item;
                            
                                if (parent_node != null)
                                {
                                    parent_node.Nodes.Add(node);
                                }
                                else
                                {
                                    treeView1.Nodes.Add(node);
                                }
                            }
                        }                        
                    }

                    if (parent_node != null)
                    {
                        parent_node.Expand();
                    }
                }   
            }
            catch(Exception ex)
            {
                _pluginLogger.LogException(ex);
            }
            finally
            {
                // UpdateOKButton runs after EndUpdate so the enabled state matches the selection
                // once loading ends, even if loading failed.
                treeView1.EndUpdate();
                UpdateOKButton();
                FormUtil.SetDefaultCursor(this);
            }
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            // Captured before Close so that ChosenNode still has a node if the tree's handle is
            // gone.
            _chosenNode = treeView1.SelectedNode;
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            UpdateOKButton();
        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Double-clicking reloads the selected node's children; with nothing selected, only
            // the OK state is refreshed.
            if (treeView1.SelectedNode != null)
            {
                PopulateNodeChildren(treeView1.SelectedNode);
            }
            else
            {
                UpdateOKButton();
            }
        }

        private void UpdateOKButton()
        {
            bool enabled = false;
            
            if (treeView1.SelectedNode != null)
            {
                var node_info = treeView1.SelectedNode.Tag as NodeInfo;
                
                // Tag is always a NodeInfo set by PopulateNodeChildren. Kinds not listed here
                // leave enabled false.
                switch(node_info.ObjectType)
                {
                    case ObjectTypes.Document:
                    {
                        enabled = _canSelectDocument;

                        break;
                    }

                    case ObjectTypes.Folder:
                    {
                        enabled = _canSelectFolder;

                        break;
                    }
                }
            }

            OK_Button.Enabled = enabled;
        }

        /// <summary>
        /// Returns an index into imageList1, or -1 when an exception occurs. An extension that has
        /// no key yet triggers one system icon lookup, and the icon is stored under that extension
        /// for later documents. If the lookup returns null, nothing is stored: the document gets
        /// the "file" image, and the next document with that extension repeats the lookup.
        /// </summary>
        private int GetNodeImageIndex(NodeInfo node_info)
        {
            int image_index = -1;

            try
            {
                switch(node_info.ObjectType)
                {
                    case ObjectTypes.Folder:
                    case ObjectTypes.Site:
                    {
                        image_index = imageList1.Images.IndexOfKey("folder");

                        break;
                    }

                    case ObjectTypes.Document:
                    {
                        // The extension comes only from the MIME type, not from the document's
                        // name.
                        var extension = PriraTor.PluginUtils.Common.MimeUtil.GetExtensionFromMimeType(node_info.MimeType);

                        _pluginLogger.LogInfoDetail("Mime={0}; Extension={1};", node_info.MimeType, extension);

                        if (extension != null)
                        {
                            if (!imageList1.Images.ContainsKey(extension))
                            {
                                var icon = FormUtil.GetSystemIcon(extension, false);
                                if (icon != null)
                                {
                                    imageList1.Images.Add(extension, icon);
                                }
                            }

                            image_index = imageList1.Images.IndexOfKey(extension);
                        }

                        if (image_index == -1)
                        {
                            image_index = imageList1.Images.IndexOfKey("file");
                        }

                        break;
                    }

                    default:
                    {
                        image_index = imageList1.Images.IndexOfKey("file");

                        break;
                    }
                }
            }
            catch(Exception ex)
            {
                _pluginLogger.LogException(ex);

                // -1 means no image from the list.
                image_index = -1;
            }

            return image_index;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The keys given here ("file", "pdf", "tif", "folder") are the names GetNodeImageIndex
        /// looks up, and the images come from the resource stream. imageList1 belongs to
        /// components, so Dispose releases it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(BrowseFolders_Form));
            this.treeView1 = new TreeView();
            this.imageList1 = new ImageList(this.components);
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.Cancel_Button = new Button();
            this.OK_Button = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.treeView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new Point(12, 12);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new Size(279, 258);
            this.treeView1.TabIndex = 0;
            this.treeView1.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);

            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "file");
            this.imageList1.Images.SetKeyName(1, "pdf");
            this.imageList1.Images.SetKeyName(2, "tif");
            this.imageList1.Images.SetKeyName(3, "folder");

            this.tableLayoutPanel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.Cancel_Button, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.OK_Button, 0, 0);
            this.tableLayoutPanel1.Location = new Point(119, 276);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new Size(172, 36);
            this.tableLayoutPanel1.TabIndex = 1;

            this.Cancel_Button.AutoSize = true;
            this.Cancel_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Cancel_Button.Location = new Point(89, 3);
            this.Cancel_Button.MinimumSize = new Size(80, 30);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new Size(80, 30);
            this.Cancel_Button.TabIndex = 1;
            this.Cancel_Button.Text = "Cancel";
            this.Cancel_Button.UseVisualStyleBackColor = true;
            this.Cancel_Button.Click += new EventHandler(this.Cancel_Button_Click);

            this.OK_Button.AutoSize = true;
            this.OK_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.OK_Button.Location = new Point(3, 3);
            this.OK_Button.MinimumSize = new Size(80, 30);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new Size(80, 30);
            this.OK_Button.TabIndex = 0;
            this.OK_Button.Text = "OK";
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += new EventHandler(this.OK_Button_Click);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(303, 324);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.treeView1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "BrowseFolders_Form";
            this.Text = "Select a folder";
            this.Shown += new EventHandler(this.BrowseFolders_Form_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
