/*
 * Shows a tree of Objective object types, catalogues and fields, fetched through the ECM client,
 * and returns the id and label of the node the user picks. ShowDialog stores the settings and
 * hands the form to the window manager with SetupForm as a callback. The Load handler builds the
 * root nodes, and double-clicks load child nodes lazily through ExpandSelectedNode and
 * AddSubNodes. A node's Name holds either a fixed root key or an object id. The id's first
 * character decides which children are loaded and whether Select is enabled for the current browse
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Common;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Params;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms
{
    internal partial class DocTypeBrowse_Form : Form
    {
        private readonly ILogger _logger;
        private readonly IWindowManager _windowManager;

        /// <summary>
        /// Source for every type, catalogue and field lookup made while expanding nodes.
        /// </summary>
        private readonly EcmHttpClient _objectiveClient;

        /// <summary>
        /// Decides the window title and which id prefix ('d', 'c' or 't') may be selected.
        /// </summary>
        private DocumentTypeBrowseModes _formBrowseMode;
        /// <summary>
        /// Names of the root nodes to show; replaced by _allTypes when null or empty.
        /// </summary>
        private IEnumerable<string> _rootObjectTypes;
        private bool _expandTopLevelNodes;
        /// <summary>
        /// Values equal the lowercase case labels in SetupTreeView, so every entry produces a root
        /// node.
        /// </summary>
        private readonly string[] _allTypes = { DOCUMENT_TYPE, ELECTRONIC_OBJECT_TYPE, FILE_TYPE, FOLDER_TYPE };

        private const string DOCUMENT_TYPE = "document";
        private const string ELECTRONIC_OBJECT_TYPE = "electronic object";
        private const string FILE_TYPE = "file";
        private const string FOLDER_TYPE = "folder";

        /// <summary>
        /// Used as TreeNode.Name for the four top nodes. AddSubNodes and UpdateSelectButton test
        /// for these exact strings before looking at id prefixes. That order matters because
        /// "document-root" also starts with 'd'.
        /// </summary>
        private const string DOCUMENTS_ROOT_KEY = "document-root";
        private const string EOBJECTS_ROOT_KEY = "eobject-root";
        private const string FILES_ROOT_KEY = "file-root";
        private const string FOLDERS_ROOT_KEY = "folder-root";

        /// <summary>
        /// The first character of a non-root node's id gives its kind: 'd' object type, 'c'
        /// catalogue, 't' field.
        /// </summary>
        private const char OBJECT_TYPE_ID_PREFIX = 'd';
        private const char CATALOGUE_ID_PREFIX = 'c';
        private const char FIELD_ID_PREFIX = 't';

        /// <summary>
        /// Set only in SelectCurrentItemAndClose, just before the form closes with OK.
        /// </summary>
        private DocTypeBrowseSelection _selectedObject;

        /// <summary>
        /// Dependencies are stored before InitializeComponent builds the designer controls.
        /// </summary>
        public DocTypeBrowse_Form(ILogger logger, IWindowManager window_manager, EcmHttpClient objective_client)
        {
            _logger = logger;
            _windowManager = window_manager;
            _objectiveClient = objective_client;
            InitializeComponent();
        }

        /// <summary>
        /// Returns the dialog result together with the chosen id and label. The selection is null
        /// unless the result is OK.
        /// </summary>
        public (DialogResult DialogResult, DocTypeBrowseSelection selected_option) ShowDialog(DocTypeBrowseFormSettings settings, IntPtr owner_handle)
        {
            _formBrowseMode = settings.BrowseMode;
            _rootObjectTypes = settings.RootObjectTypes;
            _expandTopLevelNodes = settings.ExpandTopLevelNodes;
            // An empty or missing list falls back to all four root kinds, so the tree is never
            // left without roots.
            if (_rootObjectTypes == null || !_rootObjectTypes.Any())
            {
                _rootObjectTypes = _allTypes;
            }

            // The form is shown centred on the owner window, with SetupForm passed through as the
            // setup callback.
            DialogResult result = _windowManager.ShowDialog(this, settings.FormPosition, owner_handle, WindowStartupLocation.CenterOwner, default, SetupForm);
            // The Close button carries DialogResult.Cancel. OK comes only from
            // SelectCurrentItemAndClose, so a stale _selectedObject is never returned after a
            // cancel.
            if (result == DialogResult.OK)
            {
                return (result, _selectedObject);
            }

            return (result, null);
        }

        /// <summary>
        /// Sets the window title for the browse mode. Any mode outside the three cases keeps the
        /// designer title. Errors are only logged, and the method always returns true.
        /// </summary>
        private bool SetupForm()
        {
            try
            {
                _logger.LogInformation("Loading Objective Doc Type Browse Form");

                // Change the displayed form title based on the browse mode.
                switch (_formBrowseMode)
                {
                    case DocumentTypeBrowseModes.DocumentTypes:
                        _logger.LogInformation("Form mode set to browsing for Document Types");
                        Text = "PriraTor - Select Objective Document Type";
                        break;
                    case DocumentTypeBrowseModes.CatalogueTypes:
                        _logger.LogInformation("Form mode set to browsing for Catalogue Types");
                        Text = "PriraTor - Select Objective Catalogue Type";
                        break;
                    case DocumentTypeBrowseModes.Fields:
                        _logger.LogInformation("Form mode set to browsing for Fields");
                        Text = "PriraTor - Select Objective Fields";
                        break;
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
            return true;
        }

        /// <summary>
        /// An async void event handler, so every exception is caught here; otherwise it would
        /// escape onto the UI thread. The finally restores the cursor even if loading fails.
        /// </summary>
        private async void DocTypeBrowseForm_Load(object sender, EventArgs e)
        {
            FormUtil.SetWaitCursor(this);
            try
            {
                _logger.LogInformation("Loading Objective Doc Type Browse Form");
                await SetupTreeView();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.ToString());
            }
            finally
            {
                FormUtil.SetDefaultCursor(this);
            }
        }

        // Create the root nodes.
        private async Task SetupTreeView()
        {
            // Clears both images and nodes so that a repeated call rebuilds the tree from scratch.
            Objective_ImageList.Images.Clear();
            Objective_TreeView.Nodes.Clear();
            Objective_TreeView.Scrollable = true;

            // One folder icon index is shared by every root node.
            int imageIndex = ObjectiveHelper.GetNodeIconIndex(_logger, Objective_ImageList, NodeItemType.Folder, "");

            foreach (string item in _rootObjectTypes)
            {
                TreeNode rootNode = null;

                // Matching ignores case, so "Document" and "DOCUMENT" both map to the document
                // root. Unknown names are logged and skipped.
                switch (item.ToLowerInvariant())
                {
                    case DOCUMENT_TYPE:
                        rootNode = Objective_TreeView.Nodes.Add(DOCUMENTS_ROOT_KEY, "Document Types", imageIndex, imageIndex);
                        break;
                    case ELECTRONIC_OBJECT_TYPE:
                        rootNode = Objective_TreeView.Nodes.Add(EOBJECTS_ROOT_KEY, "Electronic Object Types", imageIndex, imageIndex);
                        break;
                    case FILE_TYPE:
                        rootNode = Objective_TreeView.Nodes.Add(FILES_ROOT_KEY, "File Types", imageIndex, imageIndex);
                        break;
                    case FOLDER_TYPE:
                        rootNode = Objective_TreeView.Nodes.Add(FOLDERS_ROOT_KEY, "Folder Types", imageIndex, imageIndex);
                        break;
                    default:
                        _logger.LogWarning($"Root object type '{item}' is not supported");
                        break;
                }

                // With ExpandTopLevelNodes set, each root's first level is fetched during load
                // rather than on the first double-click.
                if (_expandTopLevelNodes && rootNode is not null)
                {
                    await ExpandSelectedNode(rootNode);
                }
            }

            // Sorting runs after all roots and any preloaded children are added. ExpandAll then
            // opens everything loaded so far.
            Objective_TreeView.Sort();
            Objective_TreeView.ExpandAll();
        }

        /// <summary>
        /// Expands the currently selected node rather than e.Node. The wait cursor covers the whole
        /// fetch, and errors are logged instead of escaping the async void handler.
        /// </summary>
        private async void Objective_TreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            FormUtil.SetWaitCursor(this);
            try
            {
                if (Objective_TreeView.SelectedNode is not null)
                {
                    await ExpandSelectedNode(Objective_TreeView.SelectedNode);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.ToString());
            }
            finally
            {
                FormUtil.SetDefaultCursor(this);
            }
        }

        /// <summary>
        /// Field nodes ('t' prefix) are leaves and are never expanded. Children are fetched only
        /// when a node has none, so reopening a loaded node makes no new request. A lookup that
        /// added nothing is retried on the next expansion. An empty Name fails at index 0, and the
        /// catch logs it as a warning.
        /// </summary>
        private async Task ExpandSelectedNode(TreeNode selected_node)
        {
            try
            {
                if (selected_node != null && selected_node.Name[0] != FIELD_ID_PREFIX)
                {
                    if (selected_node.Nodes.Count == 0)
                    {
                        // Expand node
                        await AddSubNodes(selected_node);
                    }

                    selected_node.Expand();
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
        }

        /// <summary>
        /// A root key adds the root type node plus the subtypes listed under that root type. A 'd'
        /// id adds that type's catalogues, and a 'c' id adds the catalogue's fields. All new nodes
        /// become direct children of selected_node.
        /// </summary>
        private async Task AddSubNodes(TreeNode selected_node)
        {
            FormUtil.SetWaitCursor(this);
            try
            {
                string name = selected_node.Name;
                _logger.LogInformation($"Adding subnodes to key '{name}'");
                _logger.LogInformation($"Parent Node is Null: {selected_node == null}");
                bool finished = false;

                TreeNode label_node = null;
                string label = string.Empty, key = string.Empty;
                int image_index = 0;

                // Only the four root keys set a fixed type id, a label and an icon. Every other
                // name takes the prefix path below.
                switch (name)
                {
                    case EOBJECTS_ROOT_KEY:
                        // This fixed type id becomes both the first child's key and the RootType
                        // filter for the subtype listing. Its 'd' prefix makes the child an
                        // object-type node.
                        const string eobject_root_type_id = "dotdA81";
                        // If the definition lookup returns null, the label is null too.
                        label = (await _objectiveClient.GetTypeDefinition(eobject_root_type_id))?.Name;
                        key = eobject_root_type_id;
                        image_index = ObjectiveHelper.GetNodeIconIndex(_logger, Objective_ImageList, NodeItemType.ElectronicObject, "");
                        break;
                    case FILES_ROOT_KEY:
                        const string file_root_type_id = "dotdA11";
                        label = (await _objectiveClient.GetTypeDefinition(file_root_type_id))?.Name;
                        key = file_root_type_id;
                        image_index = ObjectiveHelper.GetNodeIconIndex(_logger, Objective_ImageList, NodeItemType.File, "");
                        break;
                    case FOLDERS_ROOT_KEY:
                        const string folder_root_type_id = "dotdA12";
                        label = (await _objectiveClient.GetTypeDefinition(folder_root_type_id))?.Name;
                        key = folder_root_type_id;
                        image_index = ObjectiveHelper.GetNodeIconIndex(_logger, Objective_ImageList, NodeItemType.Folder, "");
                        break;
                    case DOCUMENTS_ROOT_KEY:
                        const string document_root_type_id = "dotdA9";
                        label = (await _objectiveClient.GetTypeDefinition(document_root_type_id))?.Name;
                        key = document_root_type_id;
                        image_index = ObjectiveHelper.GetNodeIconIndex(_logger, Objective_ImageList, NodeItemType.Document, "");
                        break;
                    default:
                        // A non-root node is expanded by its id prefix in the else branch.
                        finished = true;
                        break;
                }

                // Spawn first level subnodes
                if (!finished)
                {
                    // The root type itself is added first, as a child next to its subtypes rather
                    // than above them.
                    label_node = selected_node.Nodes.Add(key, label, image_index, image_index);

                    const bool subtypesAllowed = true;
                    const bool rootTypesOnly = false;
                    // Subtypes of the root type, with sub-types allowed and not limited to root
                    // types, passed 50 as the page size argument.
                    List<ObjectiveEcmApi.Models.Responses.ResponseObjectType> object_type_defs = await TypeDefinitions.GetObjectTypeDefinitions(_objectiveClient, new ListTypeDefinitionsOptions
                    {
                        SubTypesAllowed = subtypesAllowed,
                        RootTypesOnly = rootTypesOnly,
                        RootType = key
                    }, 50);

                    if (object_type_defs is not null)
                    {
                        foreach (var item in object_type_defs)
                        {
                            _logger.LogInformation($"Adding object type {item.Name}, ID = {item.Id} to node '{name}'");
                            _logger.LogInformation($"Parent Node is Null: {selected_node == null}");
                            // Each subtype also gets a 'd'-prefixed id, so it can later be
                            // expanded into catalogues. Example: root "document-root" gives the
                            // child "dotdA9", whose later expansion lists its catalogues.
                            label_node = selected_node.Nodes.Add(item.Id, item.Name, image_index, image_index);
                        }
                        Objective_TreeView.Sort();
                        // If the list is empty, label_node is still the root type node added
                        // above, so EnsureVisible has a node to act on.
                        label_node.EnsureVisible();
                    }
                    else
                    {
                        ShowUserWarning("Unable to get object type names.");
                    }
                    label_node = null;
                }
                else
                {
                    // The id is the text before the first underscore; a name without one, such as
                    // "dotdA9", is used whole.
                    string parent_id = name.Split(new char[] { '_' })[0];

                    // Only 'd' and 'c' load children; any other first character adds nothing.
                    switch (parent_id[0])
                    {
                        case OBJECT_TYPE_ID_PREFIX:
                            _logger.LogInformation("Expanding Object Type Catalogue Node");
                            _logger.LogInformation($"Parent Node is Null: {selected_node == null}");
                            image_index = ObjectiveHelper.GetNodeIconIndex(_logger, Objective_ImageList, NodeItemType.Catalogue, "");
                            // Loads all catalogues defined for this object-type id; each becomes a
                            // 'c' node.
                            List<ObjectiveEcmApi.Models.Responses.ResponseCatalogue> object_catelogue_defs = await _objectiveClient.GetDefinitionsAllcataloguesByIdAsync(parent_id);
                            if (object_catelogue_defs is not null)
                            {
                                foreach (ObjectiveEcmApi.Models.Responses.ResponseCatalogue item in object_catelogue_defs)
                                {
                                    label_node = selected_node.Nodes.Add(item.Id, item.Name, image_index, image_index);
                                    label_node.EnsureVisible();
                                }
                                Objective_TreeView.Sort();
                            }
                            else
                            {
                                ShowUserWarning("Unable to obtain objects Catalogue names");
                            }
                            break;
                        case CATALOGUE_ID_PREFIX:
                            _logger.LogInformation("Expanding Catalogue Field Node");
                            image_index = ObjectiveHelper.GetNodeIconIndex(_logger, Objective_ImageList, NodeItemType.CatalogueField, "");
                            // Loads only the fields applicable to this catalogue id, ordered by
                            // name on the server side.
                            ListFieldDefinitionsOptions param = new ListFieldDefinitionsOptions
                            {
                                ApplicableTo = new[] { parent_id },
                                SortBy = "Name"
                            };

                            // Pages of 100 are read with await foreach, and every page's items are
                            // appended until the sequence ends.
                            IAsyncEnumerable<IPageResult<IList<ObjectiveEcmApi.Models.Responses.ResponseFieldDefinition>>> allCatalogues = _objectiveClient.FieldDefinitions(param, 100);
                            await foreach (IPageResult<IList<ObjectiveEcmApi.Models.Responses.ResponseFieldDefinition>> itemPage in allCatalogues)
                            {
                                foreach (ObjectiveEcmApi.Models.Responses.ResponseFieldDefinition item in itemPage.Content)
                                {
                                    selected_node.Nodes.Add(item.Id, item.Name, image_index, image_index);
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
            finally
            {
                // Resets the cursor even after an error. When called from the double-click
                // handler, the cursor returns to default before that handler's own finally runs.
                FormUtil.SetDefaultCursor(this);
            }
        }

        private void Select_Button_Click(object sender, EventArgs e)
        {
            SelectCurrentItemAndClose();
        }

        /// <summary>
        /// Stores the id before the first underscore, together with the node's text. It then sets
        /// OK and closes, so ShowDialog returns the pair. It does not check the browse mode itself;
        /// callers rely on UpdateSelectButton for that.
        /// </summary>
        private void SelectCurrentItemAndClose()
        {
            if (Objective_TreeView.SelectedNode is not null)
            {
                string id = Objective_TreeView.SelectedNode.Name.Split(new char[] { '_' })[0];
                string name = Objective_TreeView.SelectedNode.Text;
                _selectedObject = new DocTypeBrowseSelection(id, name);
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                ShowUserWarning("No object selected");
            }
        }

        /// <summary>
        /// Refreshes the label and button on every key release. Return selects only when the
        /// current node is selectable in this mode.
        /// </summary>
        private void Objective_TreeView_KeyUp(object sender, KeyEventArgs e)
        {
            if (Objective_TreeView.SelectedNode is not null)
            {
                bool can_select = UpdateSelectButton();

                if (can_select && e.KeyCode == Keys.Return)
                {
                    // Select item and close form
                    SelectCurrentItemAndClose();
                }
            }
        }

        /// <summary>
        /// Root nodes clear the label and stay disabled. Any other node shows "text, id" and is
        /// enabled only when its prefix matches the browse mode. Example: Text "Document", Name
        /// "dotdA9" shows "Document, dotdA9", which is selectable only in DocumentTypes mode.
        /// Returns false on any error.
        /// </summary>
        private bool UpdateSelectButton()
        {
            bool enabled = false;
            try
            {
                if (Objective_TreeView.SelectedNode is not null)
                {
                    string key = Objective_TreeView.SelectedNode.Name;
                    string selection;

                    switch (key)
                    {
                        case DOCUMENTS_ROOT_KEY:
                        case EOBJECTS_ROOT_KEY:
                        case FILES_ROOT_KEY:
                        case FOLDERS_ROOT_KEY:
                            selection = string.Empty;
                            break;
                        default:
                            string key_prefix = key.Split(new char[] { '_' })[0];

                            selection = $"{Objective_TreeView.SelectedNode.Text}, {key_prefix}";
                            switch (key_prefix[0])
                            {
                                case OBJECT_TYPE_ID_PREFIX:
                                    enabled = _formBrowseMode == DocumentTypeBrowseModes.DocumentTypes;
                                    break;
                                case CATALOGUE_ID_PREFIX:
                                    enabled = _formBrowseMode == DocumentTypeBrowseModes.CatalogueTypes;
                                    break;
                                case FIELD_ID_PREFIX:
                                    enabled = _formBrowseMode == DocumentTypeBrowseModes.Fields;
                                    break;
                            }
                            break;
                    }
                    Selection_Label.Text = selection;
                    Select_Button.Enabled = enabled;
                }
                return enabled;
            }
            catch (Exception ex) 
            {
                _logger.LogWarning(ex, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Keeps the label and Select button in step with each selection change, whether made by
        /// mouse or keyboard.
        /// </summary>
        private void Objective_TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (Objective_TreeView.SelectedNode is not null)
            {
                UpdateSelectButton();
            }
        }

        /// <summary>
        /// Modal warning owned by this form, with an empty caption.
        /// </summary>
        private void ShowUserWarning(string message)
        {
            MessageBox.Show(this, message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
