/*
 * Shows a modal dialog where the user browses a remote ECM folder hierarchy in a tree view and
 * picks a folder, file, document or electronic object. ShowDialog stores the settings and shows
 * the form; the Load handler then fetches the root object and fills one level of children. Deeper
 * levels load lazily: each folder child gets a blank placeholder node so it shows an expander, and
 * BeforeExpand replaces the placeholder with the real children. The shared _loadingNodes flag is
 * saved, set and restored around each tree change, so expansions caused by code do not start a
 * second load through BeforeExpand. Search, folder creation and document viewing reuse the same
 * node-loading methods, and a selection (node id and text) is returned only when the dialog ends
 * with OK.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.Shared.Core.IO;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Extensions;
using PriraTor.ObjectiveEcmApi.Models;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using PriraTor.ObjectiveEcmApi.Params;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms
{
    internal partial class FolderBrowse_Form : Form
    {
        #region "Fields"

        private readonly ILogger _logger;
        private readonly IWindowManager _windowManager;
        /// <summary>
        /// Used only by CreateFolder to ask the user for the new folder name.
        /// </summary>
        private readonly IFormTools _formTools;
        /// <summary>
        /// Serves every remote call in this form and is also handed to Search_Form, so both dialogs
        /// share one client.
        /// </summary>
        private readonly EcmHttpClient _objectiveClient;
        /// <summary>
        /// When false, AddNode skips documents and electronic objects, and Search_Button_Click
        /// leaves their types out of the searchable list.
        /// </summary>
        private bool _displayDocuments;
        /// <summary>
        /// When true, NavigateTo also loads and expands the node it lands on.
        /// </summary>
        private bool _expandSearchResults;
        /// <summary>
        /// Read by the Load handler, so it must be set in ShowDialog before the form is shown.
        /// </summary>
        private string _rootObjectId;
        /// <summary>
        /// Fetched once in SetupForm and reused by ResetToTop_Button_Click to rebuild the tree
        /// without another lookup.
        /// </summary>
        private ResponseRef _rootObject;
        /// <summary>
        /// Set only in SelectCurrentItem; ShowDialog returns it only when the result is OK.
        /// </summary>
        private FolderBrowseSelection _selectedObject;
        /// <summary>
        /// True while code is adding or expanding nodes; BeforeExpand ignores expansions while it
        /// is set. Each writer saves the old value and restores it in finally, so nested calls keep
        /// an outer caller's true value.
        /// </summary>
        private bool _loadingNodes;
        #endregion

        #region "Constructor"

        /// <summary>
        /// Only stores the services; nothing is loaded until ShowDialog sets the root id and the
        /// form's Load event runs.
        /// </summary>
        public FolderBrowse_Form(ILogger logger, IWindowManager window_manager, IFormTools form_tools, EcmHttpClient objective_client)
        {
            _logger = logger;
            _windowManager = window_manager;
            _formTools = form_tools;
            _objectiveClient = objective_client;

            InitializeComponent();
        }
        #endregion

        #region "Public methods"

        /// <summary>
        /// Settings must be applied before _windowManager.ShowDialog, because showing the form
        /// raises Load, which reads _rootObjectId. The second tuple item is null for any result
        /// other than OK, including Cancel from the Close button.
        /// </summary>
        public (DialogResult result, FolderBrowseSelection? folder_or_file) ShowDialog(FolderBrowseFormSettings settings, IntPtr owner_handle)
        {
            _logger.LogInformation("Initialising Browse Folder Form");

            Text = "PriraTor - Select Objective Folder/File";
            _displayDocuments = settings.DisplayDocuments;
            _expandSearchResults = settings.ExpandSearchResults;
            // A null or empty ParentFolderId falls back to a fixed root id.
            _rootObjectId = !string.IsNullOrEmpty(settings.ParentFolderId) ? settings.ParentFolderId : "fA0";

            _logger.LogInformation("Showing Objective Browse Folder Form");
            var dialogResult = _windowManager.ShowDialog(this, settings.FormPosition, owner_handle,
                WindowStartupLocation.CenterOwner);
            _logger.LogInformation("Objective Browse Folder Form Closed");

            if (dialogResult == DialogResult.OK)
            {
                _logger.LogInformation(@"Objective Browse Folder Result = OK");
                return (dialogResult, _selectedObject);
            }

            return (dialogResult, null);
        }

        #endregion

        #region "Event handlers"

        /// <summary>
        /// Async void event handler, so every exception from SetupForm is caught and logged here;
        /// the wait cursor is restored in finally even if loading fails.
        /// </summary>
        private async void FolderBrowseForm_Load(object sender, EventArgs e)
        {
            FormUtil.SetWaitCursor(this);

            try
            {
                _logger.LogInformation("Loading Objective Browse Folder Form");
                await SetupForm();
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
            finally
            {
                FormUtil.SetDefaultCursor(this);
            }
        }

        /// <summary>
        /// The sorter is installed before any node is added so the later Sort call orders
        /// containers before documents; an empty child id makes PopulateTreeView load the root's
        /// full first level.
        /// </summary>
        private async Task SetupForm()
        {
            Objective_TreeView.TreeViewNodeSorter = new TreeViewContainerThenDocumentNodeSorter();
            _rootObject = await _objectiveClient.GetObjectByIdAsync(_rootObjectId);
            await PopulateTreeView(_rootObject, string.Empty);
        }
        
        /// <summary>
        /// Replaces the whole tree with a single top node keyed by the root's id. With a child id
        /// only that one object is loaded under it through AddSubNode; with a null or empty id the
        /// full child list is loaded through AddSubNodes. For example, ResetToTop passes null and
        /// gets every child, while NavigateTo passes an id and gets a root holding just that child.
        /// </summary>
        private async Task PopulateTreeView(ResponseRef? root_object, string child_id)
        {
            var loading_nodes = _loadingNodes;
            _loadingNodes = true;
            try
            {
                Objective_TreeView.Nodes.Clear();

                // A null root_object throws here; the exception is logged below and the tree is
                // left empty.
                _logger.LogDebug($"Adding root node {root_object.Id}, Name='{root_object.GetName()}'");
                var root_node = Objective_TreeView.Nodes.Add(root_object.Id, root_object.GetName(), 0, 0);
                if (!string.IsNullOrEmpty(child_id))
                {
                    await AddSubNode(root_node, child_id);
                }
                else
                {
                    await AddSubNodes(root_node);
                }
                Objective_TreeView.Sort();
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
            finally
            {
                _loadingNodes = loading_nodes;
            }
        }
        
        /// <summary>
        /// Page size for child listings and also the highest count that is still displayed.
        /// </summary>
        private const int FOLDER_OBJECTS_LIMIT = 1000;

        /// <summary>
        /// Lists the children of the node whose Name holds the folder id, requesting the first page
        /// of up to FOLDER_OBJECTS_LIMIT items, containers first and sorted by name ascending. On
        /// success the node's existing children, including any placeholder, are cleared and rebuilt
        /// through AddNode, so calling it again refreshes rather than duplicates. Errors are logged
        /// and leave the node unchanged.
        /// </summary>
        private async Task AddSubNodes(TreeNode selected_node)
        {
            var loading_nodes = _loadingNodes;
            _loadingNodes = true;
            try
            {
                string folder_id = selected_node.Name;
                PageRange objects_page = PageRange.FromCount(0, FOLDER_OBJECTS_LIMIT);
                var options = new ListResourcesOptions
                {
                    ContainersFirst = true,
                    ParentId = selected_node.Name,
                    SortBy = "name",
                    SortDirection = "asc"
                };
                
                _logger.LogInformation("Adding Sub Nodes");

                // List Folder Items and check if number of objects exceeds the folder objects limit
                var folder_items = await _objectiveClient.ListResourcesByParentIdAsync(options, objects_page);
                // A null listing counts as zero items.
                int objects_count = folder_items?.Count ?? 0;
                _logger.LogInformation($"Folder {folder_id} child count = {objects_count}");

                // Exactly 1000 items are still shown; only a listing longer than the limit gives
                // the warning and leaves the node's current children as they were.
                if (objects_count <= FOLDER_OBJECTS_LIMIT)
                {
                    selected_node.Nodes.Clear();
                    foreach (var folder_item in folder_items)
                    {
                        string child_file_type = null;
                        if (folder_item is ResponseEDocument t)
                        {
                            child_file_type = t.Extension;
                        }
                        // The extension of electronic documents is passed on so AddNode can pick
                        // an icon by file type; other items pass null.
                        var child_node = AddNode(selected_node, folder_item.Id,folder_item.GetName(), child_file_type);
                        if (child_node != null)
                        {
                            // Folder items with child items get a plus/minus sign next to them
                            if (folder_item is ResponseFolder)
                            {
                                // An empty-text child makes the tree draw an expander; the next
                                // AddSubNodes on this node clears it before adding the real
                                // children.
                                child_node.Nodes.Add(string.Empty);
                            }
                        }
                    }
                }
                else
                {
                    ShowUserWarning("Unable to display folder contents, too many objects detected.\n\nTry using the Search button instead.");
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
            finally
            {
                _loadingNodes = loading_nodes;
            }
        }

        /// <summary>
        /// Picks an icon and decides whether to add the child from its id prefix: folders and files
        /// are always added, documents and electronic objects only when _displayDocuments is set,
        /// and any other prefix is dropped with null returned. New nodes are keyed by id so
        /// Nodes.Find and ContainsKey can locate them later. The guard is set because EnsureVisible
        /// expands the node's ancestors, which would otherwise raise BeforeExpand and reload them.
        /// </summary>
        private TreeNode AddNode(TreeNode selected_node, string child_id, string child_name, string child_file_type)
        {
            var loading_nodes = _loadingNodes;
            _loadingNodes = true;
            try
            {
                bool item_added = false;
                int icon_index = -1;
                if (ObjectiveFunctions.StartsWithFolderIdPrefix(child_id))
                {
                    icon_index = ObjectiveHelper.GetNodeIconIndex(_logger, TreeView_ImageList, NodeItemType.Folder, string.Empty);
                    item_added = true;
                }
                else if (ObjectiveFunctions.StartsWithFileIdPrefix(child_id))
                {
                    icon_index = ObjectiveHelper.GetNodeIconIndex(_logger, TreeView_ImageList, NodeItemType.File, string.Empty);
                    item_added = true;
                }
                else if (ObjectiveFunctions.StartsWithDocumentIdPrefix(child_id))
                {
                    if (_displayDocuments)
                    {
                        // Only documents pass the file type, so their icon can vary by extension;
                        // the other kinds use a fixed icon.
                        icon_index = ObjectiveHelper.GetNodeIconIndex(_logger, TreeView_ImageList, NodeItemType.Document, child_file_type);
                        item_added = true;
                    }
                }
                else if (ObjectiveFunctions.StartsWithElectronicObjectIdPrefix(child_id))
                {
                    if (_displayDocuments)
                    {
                        icon_index = ObjectiveHelper.GetNodeIconIndex(_logger, TreeView_ImageList, NodeItemType.ElectronicObject, string.Empty);
                        item_added = true;
                    }                    
                }

                if (item_added)
                {
                    var new_node = selected_node.Nodes.Add(child_id, child_name, icon_index, icon_index);
                    new_node.EnsureVisible();
                    return new_node;
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
            finally
            {
                _loadingNodes = loading_nodes;
            }

            return null;
        }

        /// <summary>
        /// Fetches one object by id and adds it under parent_node through AddNode, using the
        /// hierarchy object's Name. Returns null when the object is not a ResponseHierarchyObject,
        /// when AddNode filters it out, or when the fetch throws.
        /// </summary>
        private async Task<TreeNode> AddSubNode(TreeNode parent_node, string child_id)
        {
            try
            {
                var child_object = await _objectiveClient.GetObjectByIdAsync(child_id);
                var child_hierarchy_object = child_object as ResponseHierarchyObject;
                if (child_hierarchy_object != null)
                {
                    string child_file_type = null;
                    if (child_object is ResponseEDocument t)
                    {
                        child_file_type = t.Extension;
                    }
                    return AddNode(parent_node, child_id, child_hierarchy_object.Name, child_file_type);
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }

            return null;
        }

        /// <summary>
        /// Builds the list of searchable type names from type definitions, with the two document
        /// types first and only when documents are displayed; a missing definition adds a null
        /// name. The search form is disposed when this handler ends. On OK the first result is
        /// taken and the tree navigates to it through its parent; an empty result makes First
        /// throw, which is logged.
        /// </summary>
        private async void Search_Button_Click(object sender, EventArgs e)
        {
            try
            {
                var object_types = new List<string>();
                if (_displayDocuments)
                {
                    var document_type = await _objectiveClient.GetTypeDefinition("dotdA9");
                    object_types.Add(document_type?.Name);
                    var electronic_document_type = await _objectiveClient.GetTypeDefinition("dotdA81");
                    object_types.Add(electronic_document_type?.Name);
                }
                var file_type = await _objectiveClient.GetTypeDefinition("dotdA12");
                object_types.Add(file_type?.Name);
                var folder_type = await _objectiveClient.GetTypeDefinition("dotdA11");
                object_types.Add(folder_type?.Name);
                // The same type id is looked up a second time to supply the search form's default
                // type.
                var default_object_type = "dotdA12";
                var default_type = await _objectiveClient.GetTypeDefinition(default_object_type);

                var search_settings = new SearchFormSettings
                {
                    DefaultObjectType = default_type?.Name,
                    FormPosition = new WindowPosition(),
                    SearchableObjectTypes = object_types.ToArray()
                };
                using var search_form = new Search_Form(_logger, _windowManager, _objectiveClient);
                var (result, folder_or_file) = search_form.ShowDialog(search_settings, Handle);

                if (result == DialogResult.OK)
                {
                    var folder_or_file_object = folder_or_file.First();
                    var parent_node = folder_or_file_object.GetParent();
                    await NavigateTo(parent_node, folder_or_file_object);
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
        }

        /// <summary>
        /// Looks for the parent node anywhere in the tree by id. If it is there, its children are
        /// loaded when collapsed and the child is taken from them, or added on its own when the
        /// listing did not include it. If the parent is not in the tree, the tree is rebuilt with
        /// the parent as its new root holding only the child, so Reset To Top is needed to return
        /// to the original root. The child is then focused, selected and the buttons updated.
        /// </summary>
        private async Task NavigateTo(ResponseRef parent_object, ResponseRef child_object)
        {
            var nodes = Objective_TreeView.Nodes.Find(parent_object.Id, true);
            TreeNode child_node = null;
            if (nodes.Any())
            {
                // Nodes.Find searches with searchAllChildren true, so the parent may be at any
                // depth; the first match is used.
                var parent_node = nodes.FirstOrDefault();
                // A collapsed parent has its children reloaded and is then expanded with the
                // loading guard set, so BeforeExpand does not reload after the lookup below.
                if (!parent_node.IsExpanded)
                {
                    await AddSubNodes(parent_node);
                    var loading_nodes = _loadingNodes;
                    _loadingNodes = true;
                    parent_node.Expand();
                    _loadingNodes = loading_nodes;
                }
                if (parent_node.Nodes.ContainsKey(child_object.Id))
                {
                    child_node = parent_node.Nodes[child_object.Id];
                }
                else
                {
                    // Also covers a parent whose listing was over the limit and so was left
                    // without this child.
                    child_node = await AddSubNode(parent_node, child_object.Id);
                }
            }
            else
            {
                await PopulateTreeView(parent_object, child_object.Id);
                // Nodes[key] returns null for a missing key, and the child lookup below then
                // yields no node.
                var root_node = Objective_TreeView.Nodes[parent_object.Id];
                if (root_node.Nodes.ContainsKey(child_object.Id))
                {
                    child_node = root_node.Nodes[child_object.Id];
                }
            }

            Objective_TreeView.Focus();
            // A null child clears the selection, and UpdateButtons then disables both Select and
            // Add.
            Objective_TreeView.SelectedNode = child_node;
            UpdateButtons();

            if (_expandSearchResults && child_node != null)
            {
                // Temporary fix whilst navigating freezes, require that the child node has history loaded before
                // expanding.
                await AddSubNodes(child_node);
                child_node.Expand();
            }
        }

        /// <summary>
        /// Sets the Select text, the enabled state of Select and Add, and the context menu items
        /// from the id prefix of the selected node. For example, a folder node gives "&amp;Select
        /// Folder" with Add and Create Folder enabled, while a document node gives "&amp;Select
        /// Doc" with only View Document enabled. An id with none of the known prefixes enables Add,
        /// disables Select and leaves the menu items and the Select text as they were.
        /// </summary>
        private void UpdateButtons()
        {
            try
            {
                if (Objective_TreeView.SelectedNode == null)
                {
                    // Reset Select Button
                    Select_Button.Text = "&Select";
                    // Can't add without a location
                    Add_Button.Enabled = false;
                    Select_Button.Enabled = false;
                }
                else
                {
                    string selected_node_object_id = Objective_TreeView.SelectedNode.Name;
                    bool add_sub_folder_enabled = false;
                    if (ObjectiveFunctions.StartsWithFolderIdPrefix(selected_node_object_id))
                    {
                        Select_Button.Enabled = true;
                        Select_Button.Text = "&Select Folder";
                        add_sub_folder_enabled = true;
                        CreateFolder_MenuItem.Enabled = true;
                        ViewDocument_MenuItem.Enabled = false;
                    }
                    else if (ObjectiveFunctions.StartsWithFileIdPrefix(selected_node_object_id))
                    {
                        Select_Button.Enabled = true;
                        Select_Button.Text = "&Select File";
                        CreateFolder_MenuItem.Enabled = false;
                        ViewDocument_MenuItem.Enabled = false;
                    }
                    else if (ObjectiveFunctions.StartsWithDocumentIdPrefix(selected_node_object_id))
                    {
                        Select_Button.Enabled = true;
                        Select_Button.Text = "&Select Doc";
                        CreateFolder_MenuItem.Enabled = false;
                        ViewDocument_MenuItem.Enabled = true;

                    }
                    else if (ObjectiveFunctions.StartsWithElectronicObjectIdPrefix(selected_node_object_id))
                    {
                        Select_Button.Enabled = true;
                        Select_Button.Text = "&Select Object";
                        CreateFolder_MenuItem.Enabled = false;
                        ViewDocument_MenuItem.Enabled = false;
                    }
                    else
                    {
                        add_sub_folder_enabled = true;
                        Select_Button.Enabled = false;
                    }

                    Add_Button.Enabled = add_sub_folder_enabled;
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
        }

        /// <summary>
        /// The wait cursor is restored in finally; ViewSelectedDocument logs its own exceptions.
        /// </summary>
        private async void ViewDocument_MenuItem_Click(object sender, EventArgs e)
        {
            FormUtil.SetWaitCursor(this);

            try
            {
                await ViewSelectedDocument();
            }
            finally
            {
                FormUtil.SetDefaultCursor(this);
            }
        }

        /// <summary>
        /// Only ids with the document prefix are opened. The document metadata gives a temp file
        /// name built from id, current version number and extension, which UniqueFilePathGenerator
        /// turns into the final path. The latest version is downloaded into that file, and the file
        /// stream is disposed before the file is handed to the shell, so the viewing application
        /// can open it. An Exited handler deletes the temp file once the started process ends; when
        /// Process.Start returns null no handler is attached and the file stays.
        /// </summary>
        private async Task ViewSelectedDocument()
        {
            try
            {
                // With no node selected this throws and the exception is logged below.
                string node_id = Objective_TreeView.SelectedNode.Name;
                _logger.LogInformation($"Attempting show document {node_id} in new windows");

                if (ObjectiveFunctions.StartsWithDocumentIdPrefix(node_id))
                {
                    var document = await _objectiveClient.GetDocument(node_id);
                    var temp_file_name = $@"{document.Id}v{document.CurrentVersionNumber}.{document.Extension}";
                    var original_temp_file_path = Path.Combine(Path.GetTempPath(), temp_file_name);
                    var temp_file_path = new UniqueFilePathGenerator(_logger).GenerateVersionedFilePath(original_temp_file_path, 0);
                    using (var file_stream = File.Create(temp_file_path))
                    {
                        _logger.LogWarning("Downloading most recent document version");
                        await _objectiveClient.DownloadDocument(document.Id, file_stream);
                    }

                    if (File.Exists(temp_file_path))
                    {
                        var process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(temp_file_path) { UseShellExecute = true });
                        if (process != null)
                        {
                            process.EnableRaisingEvents = true;
                            process.Exited += (sender, e) =>
                            {
                                var safe_file_deleter = new InformationLoggedSafeFileDeleter(_logger);
                                safe_file_deleter.Delete(temp_file_path);
                            };
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "Item must be a Document", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
        }

        private async void CreateFolder_MenuItem_Click(object sender, EventArgs e)
        {
            FormUtil.SetWaitCursor(this);

            try
            {
                await CreateFolder();
            }
            finally
            {
                FormUtil.SetDefaultCursor(this);
            }
        }

        /// <summary>
        /// Rebuilds the tree from the cached root with a null child id, so the full first level is
        /// reloaded, undoing any re-rooting done by NavigateTo.
        /// </summary>
        private async void ResetToTop_Button_Click(object sender, EventArgs e)
        {
            FormUtil.SetWaitCursor(this);

            try
            {
                await PopulateTreeView(_rootObject, null);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
            finally
            {
                FormUtil.SetDefaultCursor(this);
            }
        }

        /// <summary>
        /// Shares CreateFolder with the Create Folder context menu item.
        /// </summary>
        private async void Add_Button_Click(object sender, EventArgs e)
        {
            FormUtil.SetWaitCursor(this);
            
            try
            {
                await CreateFolder();
            }
            finally
            {
                FormUtil.SetDefaultCursor(this);
            }
        }

        /// <summary>
        /// Uses the selected node's id as the parent id without checking its prefix; the buttons
        /// and menu limit when it can be reached. Cancelling the input box shows a warning, and an
        /// empty name does nothing. Before posting, the parent's children are checked and the
        /// request is refused if one with the new folder's object type has the same name, compared
        /// case-insensitively, so "reports" matches an existing "Reports". After creation the
        /// parent's children are reloaded, the parent expanded, and the new node found by its
        /// returned id and selected.
        /// </summary>
        private async Task CreateFolder()
        {
            try
            {
                _logger.LogInformation("Creating folder");

                if (null == Objective_TreeView.SelectedNode)
                {
                    ShowUserWarning("Please select a parent folder");
                    return;
                }

                var current_node = Objective_TreeView.SelectedNode;
                _logger.LogInformation($"Adding sub-folder to {current_node.Name}");
                string current_folder_id = current_node.Name;

                if (_formTools.ShowInputBoxDialog("Enter a name for the new folder:", string.Empty, out string new_folder_name, "Create Folder", Handle) != ActionResult.OkButton)
                {
                    ShowUserWarning("Please enter a folder name first");
                    return;
                }

                if (!string.IsNullOrEmpty(new_folder_name))
                {
                    _logger.LogInformation("Checking if folder already exists");
                    // First check if the folder already exists
                    var folders = await _objectiveClient.GetFoldersChildrenByIdAsync(current_folder_id);
                    foreach (var item in folders)
                    {
                        if (item.Definition?.Id == "dotdA12" && string.Equals(item.Name, new_folder_name, StringComparison.CurrentCultureIgnoreCase))
                        {
                            ShowUserWarning("An item with this name already exists");
                            return;
                        }

                    }

                    // Create the folder
                    var new_folder = new RequestFolder() { Name = new_folder_name, ObjectType = "dotdA12", ParentId = current_folder_id, } ;
                      
                    var created_folder = await _objectiveClient.PostFoldersAsync(new_folder);

                    // A null response from PostFoldersAsync is treated as failure and the tree is
                    // not reloaded.
                    if (null == created_folder)
                    {
                        ShowUserWarning("Create folder failed");
                        return;
                    }

                    await AddSubNodes(current_node);
                    current_node.Expand();
                    // Find is not recursive here because the new folder can only be a direct child
                    // of the parent; it may be missing when the reloaded listing is over the
                    // limit.
                    var new_folder_node = current_node.Nodes.Find((created_folder).Id, false)?.FirstOrDefault();
                    if (new_folder_node != null)
                    {
                        new_folder_node.EnsureVisible();
                        Objective_TreeView.SelectedNode = new_folder_node;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
        }

        private void Select_Button_Click(object sender, EventArgs e)
        {
            SelectCurrentItem();
        }

        /// <summary>
        /// Records the node's id and display text, then sets DialogResult to OK and closes, which
        /// lets ShowDialog return the selection. Reached from the Select button and from Alt+Enter
        /// in the tree.
        /// </summary>
        private void SelectCurrentItem()
        {
            if (null != Objective_TreeView.SelectedNode)
            {
                var node_id = Objective_TreeView.SelectedNode.Name;
                var obj_name = Objective_TreeView.SelectedNode.Text;
                _selectedObject = new FolderBrowseSelection(node_id, obj_name);
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                ShowUserWarning("No folder has been selected.");
            }
        }

        private void Objective_TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            UpdateButtons();
        }

        /// <summary>
        /// Loads children only for a node that has none yet; folder nodes already hold a
        /// placeholder, so this mainly applies to other nodes. It does not expand the node.
        /// </summary>
        private async void Objective_TreeView_DoubleClick(object sender, EventArgs e)
        {
            FormUtil.SetWaitCursor(this);
            try
            {
                if (null != Objective_TreeView.SelectedNode)
                {
                    var node = Objective_TreeView.SelectedNode;
                    if (node.Nodes.Count == 0)
                    {
                        await AddSubNodes(node);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
            finally
            {
                FormUtil.SetDefaultCursor(this);
            }
        }

        /// <summary>
        /// The menu items are enabled from SelectedNode, not from the node under the pointer, using
        /// the same prefix tests as UpdateButtons.
        /// </summary>
        private void Objective_TreeView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Disable some menu items depending on where they right clicked
                if (Objective_TreeView.SelectedNode == null)
                {
                    CreateFolder_MenuItem.Enabled = false;
                    ViewDocument_MenuItem.Enabled = false;
                }
                else if (ObjectiveFunctions.StartsWithFolderIdPrefix(Objective_TreeView.SelectedNode.Name))
                {
                    CreateFolder_MenuItem.Enabled = true;
                    ViewDocument_MenuItem.Enabled = false;
                }
                else if (ObjectiveFunctions.StartsWithFileIdPrefix(Objective_TreeView.SelectedNode.Name))
                {
                    CreateFolder_MenuItem.Enabled = true;
                    ViewDocument_MenuItem.Enabled = false;
                }
                else if (ObjectiveFunctions.StartsWithDocumentIdPrefix(Objective_TreeView.SelectedNode.Name))
                {
                    CreateFolder_MenuItem.Enabled = false;
                    ViewDocument_MenuItem.Enabled = true;
                }
                else if (ObjectiveFunctions.StartsWithElectronicObjectIdPrefix(Objective_TreeView.SelectedNode.Name))
                {
                    CreateFolder_MenuItem.Enabled = false;
                    ViewDocument_MenuItem.Enabled = false;
                }

                // e.Location is relative to the tree, so it is converted to screen coordinates for
                // Show.
                TreeView_ContextMenuStrip.Show(Objective_TreeView.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// Replaces a node's children, including its placeholder, on every expansion the user
        /// makes, so reopening a folder refreshes it. Async void means the load finishes after the
        /// expansion has already gone ahead. Skipped while _loadingNodes is set, so expansions made
        /// by code do not load twice.
        /// </summary>
        private async void Objective_TreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (!_loadingNodes)
            {
                if (e?.Node != null)
                {
                    await AddSubNodes(e.Node);
                }   
            }
        }

        /// <summary>
        /// Alt+Enter selects the current node and closes the dialog, the same as pressing Select.
        /// </summary>
        private void Objective_TreeView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && (e.KeyCode == Keys.Return))
            {
                SelectCurrentItem();
            }
        }
        #endregion

        #region "Helpers"

        /// <summary>
        /// Shows a modal warning owned by this form with an empty caption.
        /// </summary>
        private void ShowUserWarning(String message)
        {
            MessageBox.Show(this, message, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion
    }
}
