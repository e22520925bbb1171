/*
 * Lets the user pick a repository folder or document through a modal dialog, driven by the options
 * passed in and by the shared connector, which does every repository call. The constructor fixes
 * the search mode from the options, Load trims the tabs and fills the association list, and Shown
 * restores the saved size and builds the Browse roots, which are then filled lazily by
 * double-clicking. Search starts a query on the connector and then pulls pages from it through the
 * Next and Previous handlers, so a successful Search has to come before any paging.
 * OK_Button_Click reads the current tab's selection into _selectedPath, which the caller reads
 * back after the dialog closes. Favourites are fetched once, on the first visit to that tab, and
 * the form geometry is saved on closing.
 */
using PriraTor.PluginUtils.Common;
using DorsaRix.Interfaces;
using DorsaRix.Interfaces.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PriraTor.Plugins.DorsaRix.Forms
{
    /// <summary>
    /// Modal picker for a repository folder or document, reached through Browse, Search or
    /// Favourites. The chosen value is read back through SelectedPath or AssociationString.
    /// </summary>
    internal class ChooseFolder_Form : Form
    {
        private const string FAVOURITES_SETTING = "FolderFavourites";

        /// <summary>
        /// Every repository call on this form goes through this connector, which the caller
        /// supplies; the form never creates or disconnects it.
        /// </summary>
        private IXConnection _ixConnector;
        /// <summary>
        /// Read by the constructor, Load, Shown and ExpandNode to decide the search mode, the tabs
        /// shown, the association list, the root nodes and which documents are listed.
        /// </summary>
        private ChooseFolderDialogOptions _properties;
        /// <summary>
        /// This starts empty and is set by SetSelectedPath or by the OK handler.
        /// </summary>
        private string _selectedPath;
        /// <summary>
        /// Supplies the logger used for every error path and the settings store that keeps the
        /// dialog's size and position between uses.
        /// </summary>
        private Connection_Class _connection;

        /// <summary>
        /// Set on the first visit to the Favourites tab, so later visits keep the tree already
        /// built instead of calling GetFavourites again.
        /// </summary>
        private bool _favouritesLoaded;

        /// <summary>
        /// Owns the ImageList, context menu and tooltip, and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private Button CreateFolder_Button;
        private Button OK_Button;
        private Button Cancel_Button;
        /// <summary>
        /// Shared by both tree views; its keys are the extension names and "file", "folder" and
        /// "favourite" set in InitializeComponent.
        /// </summary>
        private ImageList ImageList;
        private ContextMenuStrip Main_ContextMenuStrip;
        private ToolTip Main_ToolTip;
        private TableLayoutPanel Main_TableLayoutPanel;
        private TabControl Tabs;
        private TabPage FolderBrowser_Tab;
        private TreeView TreeView;
        private TabPage FolderSearch_Tab;
        private Label SearchName_Label;
        private ComboBox SearchFor_ComboBox;
        private Label ItemCount_label;
        private TextBox SearchName_TextBox;
        private Button Previous_Button;
        private TextBox LookIn_Text;
        private Button Next_Button;
        /// <summary>
        /// Holds the rows of the current search page, in the two columns created in
        /// ChooseFolderDialog_Load.
        /// </summary>
        private ListView ListView;
        private Label LookIn_Label;
        private Label SearchFor_Label;
        private TabPage Favourites_Tab;
        private TreeView Favourites_TreeView;
        private FlowLayoutPanel Buttons2_FlowLayoutPanel;
        private FlowLayoutPanel Buttons1_FlowLayoutPanel;
        private ComboBox Associations_ComboBox;
        private TableLayoutPanel tableLayoutPanel1;
        private Button SelectSearchFolder_Button;
        private TableLayoutPanel tableLayoutPanel2;
        private Label SearchNumber_Label;
        private TextBox SearchNumber_TextBox;
        private Button Search_Button;

        internal string AssociationString
        {
            get
            {
                // Format is "<path> || <association index>", e.g. "\Library\Case 12 || 2" for
                // "Copy Of". The index follows the order the items are added in
                // ChooseFolderDialog_Load; when ForAssociations is false the combo has no items
                // and the index is -1.
                return string.Format("{0} || {1}", _selectedPath, Associations_ComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Holds "" until OK succeeds, and the caller reads it after ShowDialog returns OK.
        /// </summary>
        internal string SelectedPath
        {
            get { return _selectedPath; }
        }

        /// <summary>
        /// InitializeComponent has to run first, because the lines that follow set properties on
        /// controls it creates.
        /// </summary>
        internal ChooseFolder_Form(IXConnection ixconnector, ChooseFolderDialogOptions properties, Connection_Class connection)
        {
            InitializeComponent();

            _ixConnector = ixconnector;
            _properties = properties;
            _selectedPath = "";
            _connection = connection;

            if (_properties.CanSelectDocument)
            {
                // Designer items are 0 = "Folder" and 1 = "Document". Setting the index raises
                // SearchFor_ComboBox_SelectedIndexChanged, which relabels the fields.
                // CanSelectDocument takes precedence over CanSelectFolder. If neither is set, the
                // user picks freely and the index starts at -1.
                SearchFor_ComboBox.SelectedIndex = 1;
                // Disabled so the user cannot switch to a folder search while a document is
                // required.
                SearchFor_ComboBox.Enabled = false;
                // New folders can't be created while a document is required.
                CreateFolder_Button.Visible = false;
                Text = "Select a file";
            }
            else if (_properties.CanSelectFolder)
            {
                SearchFor_ComboBox.SelectedIndex = 0;
                // Also fixed here, so the Search tab can only look for folders.
                SearchFor_ComboBox.Enabled = false;
                Text = "Select a folder";
            }
        }

        /// <summary>
        /// Load runs before Shown, so the columns and tab set are ready before any nodes or results
        /// are added.
        /// </summary>
        private void ChooseFolderDialog_Load(object sender, EventArgs e)
        {
            ListView.Columns.Clear();
            ListView.Columns.Add("Name", 150);
            // A width of -1 lets the ListView size this column to its longest item.
            ListView.Columns.Add("Full Path", -1);

            // With only the Browse tab left, the user can't reach the Search or Favourites
            // handling at all.
            if(_properties.OnlyShowBrowseTab)
            {
                Tabs.TabPages.Remove(FolderSearch_Tab);
                Tabs.TabPages.Remove(Favourites_Tab);
            }

            // The association choice is hidden unless ForAssociations is set.
            Associations_ComboBox.Visible = false;
            if (_properties.ForAssociations)
            {
                Associations_ComboBox.Items.Clear();
                Associations_ComboBox.Items.Add("Related");
                Associations_ComboBox.Items.Add("Rendition");
                Associations_ComboBox.Items.Add("Copy Of");
                Associations_ComboBox.Items.Add("Parent Document");
                Associations_ComboBox.Items.Add("Derived From");
                // Starting at 0 means AssociationString reports "Related" unless the user picks
                // another type.
                Associations_ComboBox.SelectedIndex = 0;
                Associations_ComboBox.Visible = true;
            }
        }

        /// <summary>
        /// Every double-click reloads the node's children from the repository, because ExpandNode
        /// clears them first.
        /// </summary>
        private void TreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode node = e.Node;
            ExpandNode(ref node);
        }

        /// <summary>
        /// Children are fetched one level at a time, each time the node is expanded, so the tree
        /// only holds what has been opened.
        /// </summary>
        private void ExpandNode(ref TreeNode selected_node)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The first line sets the cursor now; UseWaitCursor keeps the form showing the wait
            // cursor while controls are redrawn.
            UseWaitCursor = true;

            //remove the children     
            selected_node.Nodes.Clear();

            // This unboxes Tag, so every Browse node must carry a NodeType_Enum in Tag. Anything
            // else throws InvalidCastException. Root nodes get their Tag in
            // ChooseFolder_Form_Shown.
            NodeType_Enum node_type = (NodeType_Enum)selected_node.Tag;
            // A Document node is left with no children and is not expanded, though its child list
            // has already been cleared.
            if (node_type == NodeType_Enum.LibraryFolder || node_type == NodeType_Enum.Folder)
            {
                Node_Class[] nodes = null;
                // FullPath has no leading backslash here, e.g. "Library\Case 12", unlike the value
                // stored in _selectedPath.
                string fullpath = selected_node.FullPath;

                // When GetSubNodes returns false, no message is shown and the node is expanded
                // with no children.
                if (_ixConnector.GetSubNodes(fullpath, ref nodes))
                {
                    for (int i = 0; i < nodes.Length; i++)
                    {
                        var newnode = new TreeNode();
                        newnode.Text = nodes[i].Name;
                        // The repository id goes in Name and the node type in Tag; ExpandNode,
                        // CreateFolder_Button_Click and OK_Button_Click all read that Tag back.
                        newnode.Name = nodes[i].Id;
                        newnode.Tag = nodes[i].Type;

                        // Folders are always listed. Documents appear only when CanSelectDocument
                        // is true and they pass the extension filter.
                        if (nodes[i].Type == NodeType_Enum.LibraryFolder || nodes[i].Type == NodeType_Enum.Folder)
                        {
                            newnode.ImageKey = "folder";
                            newnode.SelectedImageKey = "folder";

                            selected_node.Nodes.Add(newnode);
                        }
                        // Only add a document if CanSelectDocuments = True and run filters
                        else if (_properties.CanSelectDocument)
                        {
                            // The extension is compared without its dot, e.g. "scan.pdf" gives
                            // "pdf". A name with no extension gives "" and falls back to the
                            // "file" icon.
                            string extension = Path.GetExtension(newnode.Text);
                            // GetExtension keeps the dot, e.g. ".pdf", so it is trimmed to match
                            // the ImageList keys and FilterFileTypes entries.
                            extension = extension.TrimStart('.');
                            // A null FilterFileTypes means no filtering.
                            if (_properties.FilterFileTypes == null || ArrayUtil.Contains(_properties.FilterFileTypes, extension))
                            {
                                // A document whose extension isn't listed in FilterFileTypes is
                                // left out of the tree altogether.
                                ApplyIconToTreeNodeByExtension(newnode, extension);

                                selected_node.Nodes.Add(newnode);
                            }
                        }
                    }
                }

                // expand the node   
                selected_node.Expand();
            }

            Cursor.Current = Cursors.Default;
            UseWaitCursor = false;
        }

        /// <summary>
        /// Sets both image keys, so the icon does not change when the node is selected.
        /// </summary>
        private void ApplyIconToTreeNodeByExtension(TreeNode node, string extension)
        {
            // Only keys registered in InitializeComponent have icons: gif, jpg, pdf, png and tif.
            // Every other extension gets "file".
            if (ImageList.Images.ContainsKey(extension))
            {
                node.SelectedImageKey = extension;
                node.ImageKey = extension;
            }
            else
            {
                node.ImageKey = "file";
                node.SelectedImageKey = "file";
            }
        }

        /// <summary>
        /// Rebuilds the Favourites tree from the connector's list. Errors are logged only, which
        /// leaves the tree as far as it got.
        /// </summary>
        private void PopulateFavouritesTreeview(List<Node_Class> favourites)
        {
            try
            {
                Favourites_TreeView.Nodes.Clear();

                // A null list leaves the tree empty. Otherwise folders sort before documents,
                // because false orders before true, and each group is sorted by Name. The node
                // text is the last path segment of Name, e.g. "Library\Case 12" shows as "Case
                // 12".
                if (favourites != null)
                {
                    // Add folders first, then documents afterwards
                    foreach (Node_Class node in favourites.OrderBy(f => f.Type == NodeType_Enum.Document)
                                                          .ThenBy(f => f.Name))
                    {
                        // Show just the name and store the path so that we can read it later
                        var newnode = new TreeNode(System.IO.Path.GetFileName(node.Name));
                        // The whole Node_Class is stored in Tag, and OK_Button_Click reads
                        // FullPath back from it.
                        newnode.Tag = node;
                        // Favourites_TreeView has ShowNodeToolTips set, so hovering shows the full
                        // path that the shortened text hides.
                        newnode.ToolTipText = node.FullPath;

                        // Folders and documents get their icons by the same rules as in the Browse
                        // tree.
                        if (node.Type == NodeType_Enum.Document)
                        {
                            string extension = Path.GetExtension(node.Name).TrimStart('.');
                            ApplyIconToTreeNodeByExtension(newnode, extension);
                        }
                        else
                        {
                            newnode.ImageKey = "folder";
                            newnode.SelectedImageKey = "folder";
                        }

                        Favourites_TreeView.Nodes.Add(newnode);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only logged; the user sees a partly filled or empty Favourites tab.
                _connection.PluginLogger.LogException(ex);
            }
            finally
            {
                // The cursor is reset even when the load fails, because the exception is swallowed
                // above.
                this.UseWaitCursor = false;
                this.Cursor = Cursors.Default;
            }
        }

        #region Event Handlers

        /// <summary>
        /// Creates a subfolder under the folder selected on the Browse tab and then reloads that
        /// folder.
        /// </summary>
        private void CreateFolder_Button_Click(object sender, EventArgs e)
        {
            // Ensure a folder is selected
            if (TreeView.SelectedNode == null)
            {
                _connection.PluginLogger.LogWarnNormal("Unable to create folder. A parent folder must be selected first");
                MessageBox.Show("You must select a folder in the Browse tab first.", 
                    "Unable to create folder", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);

                return;
            }

            TreeNode node = TreeView.SelectedNode;
            // This relies on the same Tag rule as ExpandNode; a node without a NodeType_Enum there
            // throws.
            NodeType_Enum type = (NodeType_Enum)node.Tag;
            string path = node.FullPath;

            // When a document is selected, the click does nothing at all, with no message.
            if (type == NodeType_Enum.LibraryFolder || type == NodeType_Enum.Folder)
            {
                var createDocForm = new CreateFolder_Form(_connection);
                if (createDocForm.ShowDialog() == DialogResult.OK)
                {
                    string newDocName = createDocForm.NewFolderName;
                    // Path.Combine joins the parent with a backslash, e.g. "Library\Case 12" and
                    // "Minutes" give "Library\Case 12\Minutes", with no leading backslash.
                    string fullPath = System.IO.Path.Combine(path, newDocName);

                    _connection.PluginLogger.LogInfoNormal("Creating folder " + fullPath);

                    // On success the parent is reloaded so the new folder shows up.
                    if (_ixConnector.CreateFolder(fullPath))
                    {
                        // This clears and refetches every child of the parent, not only the new
                        // folder, and leaves the parent expanded.
                        ExpandNode(ref node);
                    }
                    else
                    {
                        // A failed create leaves the tree unchanged and shows the connector's last
                        // error.
                        MessageBox.Show("CreateFolder Error: " + _ixConnector.LastErrorMessage);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every tab switch and sets the Create Folder button and the search scope for the
        /// tab now shown.
        /// </summary>
        private void Tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tabs.SelectedTab == FolderSearch_Tab)
            {
                // Creating folders is only possible from the Browse tab, and only with a
                // selection. The Favourites tab leaves the button state unchanged.
                CreateFolder_Button.Enabled = false;

                if (TreeView.SelectedNode != null)
                {
                    // This builds the scope with both a leading and a trailing backslash, e.g.
                    // "Library\Case 12" becomes "\Library\Case 12\". The next line collapses any
                    // doubled separator.
                    LookIn_Text.Text = "\\" + TreeView.SelectedNode.FullPath.TrimStart('\\') + "\\";
                    LookIn_Text.Text = LookIn_Text.Text.Replace("\\\\", "\\");
                }
            }
            else if (Tabs.SelectedTab == FolderBrowser_Tab)
            {
                // On returning to Browse, the button depends only on whether a node is already
                // selected.
                CreateFolder_Button.Enabled = (TreeView.SelectedNode != null);
            }
            else // Favourites
            {
                // The else branch assumes the third tab is Favourites. With OnlyShowBrowseTab only
                // the Browse tab exists.
                LoadFavouritesTab();
            }
        }

        /// <summary>
        /// Fetches the favourites the first time the tab is opened.
        /// </summary>
        private void LoadFavouritesTab()
        {
            if (_favouritesLoaded)
                return;

            try
            {
                _connection.PluginLogger.LogInfoNormal("Loading favourites");

                List<Node_Class> documentFavourites;
                // A false result is logged as a warning and leaves the tab empty; the user gets no
                // message.
                if (_ixConnector.GetFavourites(out documentFavourites) == false)
                {
                    _connection.PluginLogger.LogWarnNormal("Get favourites failed - " + _ixConnector.LastErrorMessage);
                    return;
                }

                PopulateFavouritesTreeview(documentFavourites);
            }
            catch (Exception ex)
            {
                _connection.PluginLogger.LogException(ex);
            }
            finally
            {
                // This is set in finally, so a failed load (false result or exception) is never
                // retried while this dialog instance is open.
                _favouritesLoaded = true;
            }
        }

        /// <summary>
        /// Starts a query on the connector and then fetches its first page through
        /// Next_Button_Click. The paging handlers depend on the query state the connector keeps
        /// after this call.
        /// </summary>
        private void Search_Button_Click(object sender, EventArgs e)
        {
            // Either field alone is enough. Only both empty is rejected.
            if (string.IsNullOrEmpty(SearchName_TextBox.Text) && string.IsNullOrEmpty(SearchNumber_TextBox.Text))
            {
                MessageBox.Show("Please specify a search value.");
                return;
            }

            // Paging stays disabled until a page has actually loaded.
            Previous_Button.Enabled = false;
            Next_Button.Enabled = false;

            bool searchResult = false;

            // The old results are cleared before the query, so a failed search leaves the list
            // empty.
            ListView.Items.Clear();

            // Search for Folders
            if (SearchFor_ComboBox.SelectedIndex == 0)
            {
                searchResult = _ixConnector.Search(LookIn_Text.Text,
                                                SearchName_TextBox.Text,
                                                SearchNumber_TextBox.Text,
                                                "FOLDERSONLY",
                                                "FOLDERNAME",
                                                true);
            }
            else
            {
                searchResult = _ixConnector.Search(LookIn_Text.Text,
                                                   SearchName_TextBox.Text,
                                                   SearchNumber_TextBox.Text,
                                                   "DOCUMENTSONLY",
                                                   "DOCUMENTNAME",
                                                   true);
            }

            // Next_Button_Click sets the paging buttons and the item count label from the first
            // page it gets.
            if (searchResult)
            {
                // load initial search result page by simulating a Next button click
                Next_Button_Click(this, new EventArgs());
            }
            else
            {
                // The list stays empty and the paging buttons stay disabled.
                MessageBox.Show("Search Error: " + _ixConnector.LastErrorMessage);
            }
        }

        /// <summary>
        /// Reads the selection of whichever tab is active into _selectedPath and closes the dialog
        /// with OK.
        /// </summary>
        private void OK_Button_Click(object sender, EventArgs e)
        {
            // Each tab has its own selection source. With no selection the dialog just stays open.
            if (Tabs.SelectedTab == FolderBrowser_Tab)
            {
                if (TreeView.SelectedNode != null)
                {
                    // This forms the leading-backslash path that the caller receives, e.g.
                    // "\Library\Case 12".
                    SetSelectedPath();

                    // If the user selected a document, call GetDocument and verify that it's not 100% complete
                    if ((NodeType_Enum)(TreeView.SelectedNode.Tag) == NodeType_Enum.Document)
                    {
                        _selectedPath = _selectedPath.TrimEnd('\\', '/'); //GetDocument fails if trailing slash
                        DocumentInfo documentInfo;

                        // The && short-circuits, so if GetDocument fails the document is still
                        // accepted. Only an exact PercentCompleted string of "100" blocks the
                        // choice.
                        if (_ixConnector.GetDocument(_selectedPath, out documentInfo) &&
                            documentInfo.PercentCompleted == "100")
                        {
                            MessageBox.Show("The selected document has been completed.\nPlease choose another document instead.",
                                            "",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    // Setting DialogResult on a modal form closes it.
                    DialogResult = DialogResult.OK;
                }
            }
            else if (Tabs.SelectedTab == FolderSearch_Tab)
            {
                if (ListView.SelectedItems.Count > 0)
                {
                    // MultiSelect is false on this ListView, so at most one item is ever selected.
                    ListViewItem item = ListView.SelectedItems[0];

                    // Column 0 is "Name" and column 1 is "Full Path" (see PopulateSearchListView),
                    // so `type` holds the item's name, not a type.
                    string type = item.SubItems[0].Text;
                    string path = item.SubItems[1].Text;

                    // In folder mode this Path column value is returned unchanged.
                    _selectedPath = path;

                    // In document mode the result path is the containing path plus the document
                    // name. In folder mode the Path column is used as is.
                    if (SearchFor_ComboBox.SelectedIndex == 1)
                    {
                        // e.g. Path "\Library\Case 12" and name "scan.pdf" give "\Library\Case
                        // 12\scan.pdf". No completion check is made on this tab.
                        _selectedPath = System.IO.Path.Combine(path, type);
                    }

                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                // Only Favourites nodes built by PopulateFavouritesTreeview have a Tag.
                if (Favourites_TreeView.SelectedNode != null && Favourites_TreeView.SelectedNode.Tag != null)
                {
                    // The Tag here is always the Node_Class set by PopulateFavouritesTreeview, so
                    // the `as` cast gets the node back.
                    var node = Favourites_TreeView.SelectedNode.Tag as Node_Class;
                    _selectedPath = node.FullPath;
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Shows the page before the current one of the last search, through the connector's paging
        /// state.
        /// </summary>
        private void Previous_Button_Click(object sender, EventArgs e)
        {
            // Cleared before the fetch, so a failed fetch leaves an empty list with the label
            // hidden.
            ListView.Items.Clear();

            List<SearchResult> search_results;
            bool first, last;
            int start, end;

            // The first/last flags drive the paging buttons, and start/end feed the label, e.g.
            // "Displaying items 1 to 20.". On failure both buttons are disabled and the label is
            // hidden.
            if (_ixConnector.GetPreviousSearchPage(out search_results, out first, out last, out start, out end))
            {
                PopulateSearchListView(search_results);

                // set enable state of next/previous buttons
                Previous_Button.Enabled = !first;
                Next_Button.Enabled = !last;

                // update item count label
                ItemCount_label.Visible = true;
                ItemCount_label.Text = string.Format("Displaying items {0} to {1}.", start, end);
            }
            else
            {
                Previous_Button.Enabled = false;
                Next_Button.Enabled = false;
                ItemCount_label.Visible = false;
            }
        }

        /// <summary>
        /// Mirrors Previous_Button_Click but moves forward; Search_Button_Click also calls it to
        /// load the first page.
        /// </summary>
        private void Next_Button_Click(object sender, EventArgs e)
        {
            ListView.Items.Clear();

            List<SearchResult> search_results;
            bool first, last;
            int start, end;

            if (_ixConnector.GetNextSearchPage(out search_results, out first, out last, out start, out end))
            {
                PopulateSearchListView(search_results);

                // set enable state of next/previous buttons
                Previous_Button.Enabled = !first;
                Next_Button.Enabled = !last;

                // update item count label
                ItemCount_label.Visible = true;
                ItemCount_label.Text = string.Format("Displaying items {0} to {1}.", start, end);
            }
            else
            {
                Previous_Button.Enabled = false;
                Next_Button.Enabled = false;
                ItemCount_label.Visible = false;
            }
        }

        /// <summary>
        /// Adds one row per result, with Name in column 0 and Path in column 1; a null list adds no
        /// rows.
        /// </summary>
        private void PopulateSearchListView(List<SearchResult> search_results)
        {
            // EndUpdate runs in finally so the list is not left frozen if adding items throws.
            ListView.BeginUpdate();

            try
            {
                if (search_results != null)
                {
                    foreach (var result in search_results)
                    {
                        ListView.Items.Add(new ListViewItem(new string[] { result.Name, result.Path }));
                    }
                }

                ListView.FillColumns();
            }
            finally
            {
                ListView.EndUpdate();
            }
        }

        /// <summary>
        /// Shown runs after Load, once the form is visible, and fills the Browse tree's top level.
        /// </summary>
        private void ChooseFolder_Form_Shown(object sender, EventArgs e)
        {
            // Load previous dialog size and position
            _connection.PluginSettings.LoadFormSettings(SettingStores.PluginJob, this);

            // A null or empty RootFolderPath gives the library roots; any other value becomes a
            // single root node.
            if (string.IsNullOrEmpty(_properties.RootFolderPath))
            {
                Node_Class[] nodes = null;

                // Hidden library nodes are skipped.
                if (_ixConnector.GetLibraryNodes(ref nodes))
                {
                    foreach (Node_Class node in nodes)
                    {
                        var newnode = new TreeNode();
                        newnode.Text = node.Name;
                        newnode.Name = node.Id;
                        // Each root carries its type from the repository, which ExpandNode reads
                        // to decide whether to load children.
                        newnode.Tag = node.Type;
                        newnode.ImageKey = "folder";
                        newnode.SelectedImageKey = "folder";

                        if (!node.IsHidden)
                        {
                            TreeView.Nodes.Add(newnode);
                        }
                    }
                }
                else
                {
                    // The Browse tree stays empty, but Search and Favourites still work.
                    MessageBox.Show("GetLibraryNodes Error: " + _ixConnector.LastErrorMessage);
                }
            }
            else
            {
                // If we are searching for PreIndex documents that don't have a fileSystem object, return the root folder path and expand it
                var newnode = new TreeNode();
                // The whole path is the root's text, so the FullPath of each child begins with it,
                // e.g. root "\Inbox" and child "a" give "\Inbox\a".
                newnode.Text = _properties.RootFolderPath;
                newnode.ImageKey = "folder";
                newnode.SelectedImageKey = "folder";
                // Tag must be a folder type or ExpandNode will not load any children.
                newnode.Tag = NodeType_Enum.Folder;
                TreeView.Nodes.Add(newnode);
                // Expanded straight away, so the first level under the given path shows without a
                // double-click.
                ExpandNode(ref newnode);
            }
        }

        private void ChooseFolder_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on both OK and Cancel, so the size and position are kept whichever way the
            // dialog closes.
            _connection.PluginSettings.SaveFormSettings(SettingStores.PluginJob, this);
        }

        #endregion

        private void TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeView.SelectedNode = e.Node;
            SetSelectedPath();
        }

        /// <summary>
        /// This requires a selected Browse node.
        /// </summary>
        private void SetSelectedPath()
        {
            // TreeView FullPath joins node texts with a backslash. A single leading backslash is
            // forced, e.g. FullPath "Library\Case 12" becomes "\Library\Case 12".
            _selectedPath = "\\" + TreeView.SelectedNode.FullPath.TrimStart(new char[] { '\\' });
            // This collapses doubled separators that appear when a node's own text ends in a
            // backslash, e.g. "Root\" + "A" gives "Root\\A", which becomes "\Root\A".
            _selectedPath = _selectedPath.Replace("\\\\", "\\");
        }

        private enum FavouritesListAction { Add, Remove }

        private void Favourites_TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Favourites_TreeView.SelectedNode = e.Node;
        }

        /// <summary>
        /// This opens a nested dialog, limited to the Browse tab and folders only, to pick the
        /// search scope. The result has no trailing backslash, unlike the scope set on tab change.
        /// Errors are logged only.
        /// </summary>
        private void SelectSearchFolder_Button_Click(object sender, EventArgs e)
        {
            try
            {
                // A new options object leaves CanSelectDocument and ForAssociations unset, so the
                // nested dialog offers folders only and no association choice.
                var options = new ChooseFolderDialogOptions();
                options.CanSelectFolder = true;
                options.OnlyShowBrowseTab = true;
                // The nested dialog shares this form's connector and connection, and the using
                // block disposes it when it closes.
                using (var ChooseFolderDialog = new ChooseFolder_Form(_ixConnector, options, _connection))
                {
                    if (ChooseFolderDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // The nested form's SelectedPath has a leading backslash, e.g.
                        // "\Library\Case 12".
                        LookIn_Text.Text = ChooseFolderDialog.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                _connection.PluginLogger.LogException(ex);
            }
        }

        /// <summary>
        /// Also runs when the constructor sets the index, so the labels match the fixed mode before
        /// the form is shown.
        /// </summary>
        private void SearchFor_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SearchFor_ComboBox.SelectedIndex == 0)
            {
                SearchName_Label.Text = "Folder Name:";
                SearchNumber_Label.Text = "Folder Id:";
                SearchNumber_Label.Visible = false;
                // Hiding the Id box does not clear it; Search_Button_Click still passes its text
                // and counts it toward the non-empty check.
                SearchNumber_TextBox.Visible = false;
            }
            else
            {
                SearchName_Label.Text = "Document Name:";
                SearchNumber_Label.Text = "Document Id:";
                SearchNumber_Label.Visible = true;
                SearchNumber_TextBox.Visible = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // This disposes the ImageList, context menu and tooltip; base.Dispose then
                // disposes the child controls.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// ControlBox is false, so the dialog closes only through OK or Cancel/Esc. Cancel returns
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChooseFolder_Form));
            this.ImageList = new ImageList(this.components);
            this.CreateFolder_Button = new Button();
            this.OK_Button = new Button();
            this.Cancel_Button = new Button();
            this.Main_ContextMenuStrip = new ContextMenuStrip(this.components);
            this.Main_ToolTip = new ToolTip(this.components);
            this.Associations_ComboBox = new ComboBox();
            this.Main_TableLayoutPanel = new TableLayoutPanel();
            this.Tabs = new TabControl();
            this.FolderBrowser_Tab = new TabPage();
            this.TreeView = new TreeView();
            this.FolderSearch_Tab = new TabPage();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.LookIn_Label = new Label();
            this.SearchFor_ComboBox = new ComboBox();
            this.SelectSearchFolder_Button = new Button();
            this.SearchFor_Label = new Label();
            this.ListView = new ListView();
            this.SearchName_TextBox = new TextBox();
            this.SearchName_Label = new Label();
            this.LookIn_Text = new TextBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.Previous_Button = new Button();
            this.Next_Button = new Button();
            this.ItemCount_label = new Label();
            this.Favourites_Tab = new TabPage();
            this.Favourites_TreeView = new TreeView();
            this.Buttons2_FlowLayoutPanel = new FlowLayoutPanel();
            this.Buttons1_FlowLayoutPanel = new FlowLayoutPanel();
            this.SearchNumber_Label = new Label();
            this.SearchNumber_TextBox = new TextBox();
            this.Search_Button = new Button();
            this.Main_TableLayoutPanel.SuspendLayout();
            this.Tabs.SuspendLayout();
            this.FolderBrowser_Tab.SuspendLayout();
            this.FolderSearch_Tab.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.Favourites_Tab.SuspendLayout();
            this.Buttons2_FlowLayoutPanel.SuspendLayout();
            this.Buttons1_FlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ImageList
            // 
            this.ImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
            this.ImageList.TransparentColor = Color.Transparent;
            this.ImageList.Images.SetKeyName(0, "file");
            this.ImageList.Images.SetKeyName(1, "gif");
            this.ImageList.Images.SetKeyName(2, "jpg");
            this.ImageList.Images.SetKeyName(3, "pdf");
            this.ImageList.Images.SetKeyName(4, "png");
            this.ImageList.Images.SetKeyName(5, "tif");
            this.ImageList.Images.SetKeyName(6, "folder");
            this.ImageList.Images.SetKeyName(7, "favourite");
            // 
            // CreateFolder_Button
            // 
            this.CreateFolder_Button.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.CreateFolder_Button.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CreateFolder_Button.Location = new Point(3, 3);
            this.CreateFolder_Button.Name = "CreateFolder_Button";
            this.CreateFolder_Button.Size = new Size(97, 29);
            this.CreateFolder_Button.TabIndex = 0;
            this.CreateFolder_Button.Text = "Create Folder";
            this.CreateFolder_Button.UseVisualStyleBackColor = true;
            this.CreateFolder_Button.Click += new EventHandler(this.CreateFolder_Button_Click);
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.OK_Button.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.OK_Button.Location = new Point(189, 3);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new Size(76, 31);
            this.OK_Button.TabIndex = 1;
            this.OK_Button.Text = "OK";
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += new EventHandler(this.OK_Button_Click);
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Cancel_Button.DialogResult = DialogResult.Cancel;
            this.Cancel_Button.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Cancel_Button.Location = new Point(271, 3);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new Size(76, 31);
            this.Cancel_Button.TabIndex = 2;
            this.Cancel_Button.Text = "Cancel";
            this.Cancel_Button.UseVisualStyleBackColor = true;
            // 
            // Main_ContextMenuStrip
            // 
            this.Main_ContextMenuStrip.Name = "Treeview_ContextMenuStrip";
            this.Main_ContextMenuStrip.Size = new Size(61, 4);
            // 
            // Associations_ComboBox
            // 
            this.Associations_ComboBox.Anchor = AnchorStyles.Left;
            this.Associations_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Associations_ComboBox.FormattingEnabled = true;
            this.Associations_ComboBox.Location = new Point(3, 8);
            this.Associations_ComboBox.Name = "Associations_ComboBox";
            this.Associations_ComboBox.Size = new Size(180, 21);
            this.Associations_ComboBox.TabIndex = 0;
            this.Main_ToolTip.SetToolTip(this.Associations_ComboBox, "Select an association type");
            // 
            // Main_TableLayoutPanel
            // 
            this.Main_TableLayoutPanel.ColumnCount = 2;
            this.Main_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Main_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.Main_TableLayoutPanel.Controls.Add(this.Tabs, 0, 0);
            this.Main_TableLayoutPanel.Controls.Add(this.Buttons2_FlowLayoutPanel, 0, 1);
            this.Main_TableLayoutPanel.Controls.Add(this.Buttons1_FlowLayoutPanel, 1, 1);
            this.Main_TableLayoutPanel.Dock = DockStyle.Fill;
            this.Main_TableLayoutPanel.Location = new Point(0, 0);
            this.Main_TableLayoutPanel.Name = "Main_TableLayoutPanel";
            this.Main_TableLayoutPanel.RowCount = 2;
            this.Main_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.Main_TableLayoutPanel.RowStyles.Add(new RowStyle());
            this.Main_TableLayoutPanel.Size = new Size(510, 503);
            this.Main_TableLayoutPanel.TabIndex = 0;
            // 
            // Tabs
            // 
            this.Tabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Main_TableLayoutPanel.SetColumnSpan(this.Tabs, 2);
            this.Tabs.Controls.Add(this.FolderBrowser_Tab);
            this.Tabs.Controls.Add(this.FolderSearch_Tab);
            this.Tabs.Controls.Add(this.Favourites_Tab);
            this.Tabs.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Tabs.HotTrack = true;
            this.Tabs.Location = new Point(3, 3);
            this.Tabs.Name = "Tabs";
            this.Tabs.SelectedIndex = 0;
            this.Tabs.Size = new Size(504, 454);
            this.Tabs.TabIndex = 0;
            this.Tabs.SelectedIndexChanged += new EventHandler(this.Tabs_SelectedIndexChanged);
            // 
            // FolderBrowser_Tab
            // 
            this.FolderBrowser_Tab.BackColor = Color.Transparent;
            this.FolderBrowser_Tab.Controls.Add(this.TreeView);
            this.FolderBrowser_Tab.Location = new Point(4, 26);
            this.FolderBrowser_Tab.Name = "FolderBrowser_Tab";
            this.FolderBrowser_Tab.Padding = new Padding(3);
            this.FolderBrowser_Tab.Size = new Size(496, 424);
            this.FolderBrowser_Tab.TabIndex = 0;
            this.FolderBrowser_Tab.Text = "Browse";
            this.FolderBrowser_Tab.UseVisualStyleBackColor = true;
            // 
            // TreeView
            // 
            this.TreeView.Dock = DockStyle.Fill;
            this.TreeView.HideSelection = false;
            this.TreeView.ImageKey = "folder.gif";
            this.TreeView.ImageList = this.ImageList;
            this.TreeView.Indent = 24;
            this.TreeView.ItemHeight = 20;
            this.TreeView.Location = new Point(3, 3);
            this.TreeView.Name = "TreeView";
            this.TreeView.SelectedImageKey = "folder.gif";
            this.TreeView.Size = new Size(490, 418);
            this.TreeView.TabIndex = 0;
            this.TreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.TreeView_NodeMouseDoubleClick);
            // 
            // FolderSearch_Tab
            // 
            this.FolderSearch_Tab.BackColor = Color.Transparent;
            this.FolderSearch_Tab.Controls.Add(this.tableLayoutPanel1);
            this.FolderSearch_Tab.Controls.Add(this.ItemCount_label);
            this.FolderSearch_Tab.Location = new Point(4, 26);
            this.FolderSearch_Tab.Name = "FolderSearch_Tab";
            this.FolderSearch_Tab.Padding = new Padding(3);
            this.FolderSearch_Tab.Size = new Size(496, 424);
            this.FolderSearch_Tab.TabIndex = 1;
            this.FolderSearch_Tab.Text = "Search";
            this.FolderSearch_Tab.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.LookIn_Label, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.SelectSearchFolder_Button, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.SearchFor_Label, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ListView, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.LookIn_Text, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.SearchFor_ComboBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.SearchName_Label, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.SearchName_TextBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.SearchNumber_Label, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.SearchNumber_TextBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.Search_Button, 1, 4);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(490, 418);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // LookIn_Label
            // 
            this.LookIn_Label.AutoSize = true;
            this.LookIn_Label.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LookIn_Label.Location = new Point(3, 3);
            this.LookIn_Label.Margin = new Padding(3);
            this.LookIn_Label.Name = "LookIn_Label";
            this.LookIn_Label.Size = new Size(53, 17);
            this.LookIn_Label.TabIndex = 0;
            this.LookIn_Label.Text = "Look In:";
            // 
            // SearchFor_ComboBox
            // 
            this.SearchFor_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SearchFor_ComboBox.FormattingEnabled = true;
            this.SearchFor_ComboBox.Items.AddRange(new object[] { "Folder", "Document" });
            this.SearchFor_ComboBox.Location = new Point(118, 37);
            this.SearchFor_ComboBox.MinimumSize = new Size(100, 0);
            this.SearchFor_ComboBox.Name = "SearchFor_ComboBox";
            this.SearchFor_ComboBox.Size = new Size(100, 25);
            this.SearchFor_ComboBox.TabIndex = 4;
            this.SearchFor_ComboBox.SelectedIndexChanged += new EventHandler(this.SearchFor_ComboBox_SelectedIndexChanged);
            // 
            // SelectSearchFolder_Button
            // 
            this.SelectSearchFolder_Button.Location = new Point(451, 3);
            this.SelectSearchFolder_Button.Name = "SelectSearchFolder_Button";
            this.SelectSearchFolder_Button.Size = new Size(36, 28);
            this.SelectSearchFolder_Button.TabIndex = 2;
            this.SelectSearchFolder_Button.Text = "...";
            this.SelectSearchFolder_Button.UseVisualStyleBackColor = true;
            this.SelectSearchFolder_Button.Click += new EventHandler(this.SelectSearchFolder_Button_Click);
            // 
            // SearchFor_Label
            // 
            this.SearchFor_Label.AutoSize = true;
            this.SearchFor_Label.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.SearchFor_Label.Location = new Point(3, 37);
            this.SearchFor_Label.Margin = new Padding(3);
            this.SearchFor_Label.Name = "SearchFor_Label";
            this.SearchFor_Label.Size = new Size(71, 17);
            this.SearchFor_Label.TabIndex = 3;
            this.SearchFor_Label.Text = "Search for:";
            // 
            // ListView
            // 
            this.ListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.ListView, 3);
            this.ListView.FullRowSelect = true;
            this.ListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.ListView.HideSelection = false;
            this.ListView.Location = new Point(4, 164);
            this.ListView.Margin = new Padding(4);
            this.ListView.MultiSelect = false;
            this.ListView.Name = "ListView";
            this.ListView.ShowGroups = false;
            this.ListView.ShowItemToolTips = true;
            this.ListView.Size = new Size(482, 211);
            this.ListView.TabIndex = 10;
            this.ListView.UseCompatibleStateImageBehavior = false;
            this.ListView.View = View.Details;
            // 
            // SearchName_TextBox
            // 
            this.SearchName_TextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.SearchName_TextBox.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.SearchName_TextBox.Location = new Point(118, 68);
            this.SearchName_TextBox.Name = "SearchName_Text";
            this.SearchName_TextBox.Size = new Size(327, 25);
            this.SearchName_TextBox.TabIndex = 6;
            // 
            // SearchName_Label
            // 
            this.SearchName_Label.AutoSize = true;
            this.SearchName_Label.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.SearchName_Label.Location = new Point(3, 68);
            this.SearchName_Label.Margin = new Padding(3);
            this.SearchName_Label.Name = "SearchName_Label";
            this.SearchName_Label.Size = new Size(109, 17);
            this.SearchName_Label.TabIndex = 5;
            this.SearchName_Label.Text = "Document Name:";
            // 
            // LookIn_Text
            // 
            this.LookIn_Text.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.LookIn_Text.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LookIn_Text.Location = new Point(118, 3);
            this.LookIn_Text.Name = "LookIn_Text";
            this.LookIn_Text.Size = new Size(327, 25);
            this.LookIn_Text.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = AnchorStyles.Right;
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 3);
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.Previous_Button, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.Next_Button, 1, 0);
            this.tableLayoutPanel2.Location = new Point(315, 382);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new Size(172, 33);
            this.tableLayoutPanel2.TabIndex = 11;
            // 
            // Previous_Button
            // 
            this.Previous_Button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Previous_Button.AutoSize = true;
            this.Previous_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Previous_Button.Location = new Point(3, 3);
            this.Previous_Button.MinimumSize = new Size(80, 25);
            this.Previous_Button.Name = "Previous_Button";
            this.Previous_Button.Size = new Size(80, 27);
            this.Previous_Button.TabIndex = 0;
            this.Previous_Button.Text = "Previous";
            this.Previous_Button.UseVisualStyleBackColor = true;
            this.Previous_Button.Click += new EventHandler(this.Previous_Button_Click);
            // 
            // Next_Button
            // 
            this.Next_Button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Next_Button.AutoSize = true;
            this.Next_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Next_Button.Location = new Point(89, 3);
            this.Next_Button.MinimumSize = new Size(80, 25);
            this.Next_Button.Name = "Next_Button";
            this.Next_Button.Size = new Size(80, 27);
            this.Next_Button.TabIndex = 1;
            this.Next_Button.Text = "Next";
            this.Next_Button.UseVisualStyleBackColor = true;
            this.Next_Button.Click += new EventHandler(this.Next_Button_Click);
            // 
            // ItemCount_label
            // 
            this.ItemCount_label.AutoSize = true;
            this.ItemCount_label.Location = new Point(6, 377);
            this.ItemCount_label.Name = "ItemCount_label";
            this.ItemCount_label.Size = new Size(0, 17);
            this.ItemCount_label.TabIndex = 1;
            // 
            // Favourites_Tab
            // 
            this.Favourites_Tab.Controls.Add(this.Favourites_TreeView);
            this.Favourites_Tab.Location = new Point(4, 26);
            this.Favourites_Tab.Name = "Favourites_Tab";
            this.Favourites_Tab.Size = new Size(496, 424);
            this.Favourites_Tab.TabIndex = 2;
            this.Favourites_Tab.Text = "Favourites";
            this.Favourites_Tab.UseVisualStyleBackColor = true;
            // 
            // Favourites_TreeView
            // 
            this.Favourites_TreeView.Dock = DockStyle.Fill;
            this.Favourites_TreeView.ImageIndex = 0;
            this.Favourites_TreeView.ImageList = this.ImageList;
            this.Favourites_TreeView.Location = new Point(0, 0);
            this.Favourites_TreeView.Name = "Favourites_TreeView";
            this.Favourites_TreeView.SelectedImageIndex = 0;
            this.Favourites_TreeView.ShowNodeToolTips = true;
            this.Favourites_TreeView.Size = new Size(496, 424);
            this.Favourites_TreeView.TabIndex = 0;
            // 
            // Buttons2_FlowLayoutPanel
            // 
            this.Buttons2_FlowLayoutPanel.AutoSize = true;
            this.Buttons2_FlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Buttons2_FlowLayoutPanel.Controls.Add(this.CreateFolder_Button);
            this.Buttons2_FlowLayoutPanel.Dock = DockStyle.Fill;
            this.Buttons2_FlowLayoutPanel.Location = new Point(3, 463);
            this.Buttons2_FlowLayoutPanel.Name = "Buttons2_FlowLayoutPanel";
            this.Buttons2_FlowLayoutPanel.Size = new Size(148, 37);
            this.Buttons2_FlowLayoutPanel.TabIndex = 1;
            this.Buttons2_FlowLayoutPanel.WrapContents = false;
            // 
            // Buttons1_FlowLayoutPanel
            // 
            this.Buttons1_FlowLayoutPanel.AutoSize = true;
            this.Buttons1_FlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Buttons1_FlowLayoutPanel.Controls.Add(this.Cancel_Button);
            this.Buttons1_FlowLayoutPanel.Controls.Add(this.OK_Button);
            this.Buttons1_FlowLayoutPanel.Controls.Add(this.Associations_ComboBox);
            this.Buttons1_FlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
            this.Buttons1_FlowLayoutPanel.Location = new Point(157, 463);
            this.Buttons1_FlowLayoutPanel.Name = "Buttons1_FlowLayoutPanel";
            this.Buttons1_FlowLayoutPanel.Size = new Size(350, 37);
            this.Buttons1_FlowLayoutPanel.TabIndex = 2;
            this.Buttons1_FlowLayoutPanel.WrapContents = false;
            // 
            // SearchNumber_Label
            // 
            this.SearchNumber_Label.AutoSize = true;
            this.SearchNumber_Label.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.SearchNumber_Label.Location = new Point(3, 99);
            this.SearchNumber_Label.Margin = new Padding(3);
            this.SearchNumber_Label.Name = "SearchNumber_Label";
            this.SearchNumber_Label.Size = new Size(85, 17);
            this.SearchNumber_Label.TabIndex = 7;
            this.SearchNumber_Label.Text = "Document Id:";
            // 
            // SearchNumber_TextBox
            // 
            this.SearchNumber_TextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.SearchNumber_TextBox.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.SearchNumber_TextBox.Location = new Point(118, 99);
            this.SearchNumber_TextBox.Name = "SearchNumber_TextBox";
            this.SearchNumber_TextBox.Size = new Size(327, 25);
            this.SearchNumber_TextBox.TabIndex = 8;
            // 
            // Search_Button
            // 
            this.Search_Button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Search_Button.AutoSize = true;
            this.Search_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.SetColumnSpan(this.Search_Button, 2);
            this.Search_Button.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Search_Button.Location = new Point(407, 130);
            this.Search_Button.MinimumSize = new Size(80, 25);
            this.Search_Button.Name = "Search_Button";
            this.Search_Button.Size = new Size(80, 27);
            this.Search_Button.TabIndex = 9;
            this.Search_Button.Text = "Search";
            this.Search_Button.UseVisualStyleBackColor = true;
            this.Search_Button.Click += new EventHandler(this.Search_Button_Click);
            // 
            // ChooseFolder_Form
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new Size(510, 503);
            this.ControlBox = false;
            this.Controls.Add(this.Main_TableLayoutPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ChooseFolder_Form";
            this.Text = "Select a folder";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.ChooseFolder_Form_FormClosing);
            this.Load += new EventHandler(this.ChooseFolderDialog_Load);
            this.Shown += new EventHandler(this.ChooseFolder_Form_Shown);
            this.Main_TableLayoutPanel.ResumeLayout(false);
            this.Main_TableLayoutPanel.PerformLayout();
            this.Tabs.ResumeLayout(false);
            this.FolderBrowser_Tab.ResumeLayout(false);
            this.FolderSearch_Tab.ResumeLayout(false);
            this.FolderSearch_Tab.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.Favourites_Tab.ResumeLayout(false);
            this.Buttons2_FlowLayoutPanel.ResumeLayout(false);
            this.Buttons1_FlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
