/*
 * Lets the user browse a tree of Objective groups and pick one group or user, whose id and display
 * name are handed back to the caller. ShowDialog stores the browse mode and starting group,
 * falling back to "gA0" when none is given, before the window manager shows the form, so the Load
 * handler can read them. Load fetches that group, adds it as the root node and lists its members;
 * double-clicking a group that has no child nodes fetches its members on demand. Whether an item
 * is a group or a user is read from the first character of its id, 'g' or 'u'. Select or Return
 * checks the item against the mode, stores it and closes with OK.
 */
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms
{
    /// <summary>
    /// Id is the tree node key (the member id) and Name is the node's display text.
    /// </summary>
    internal record GroupUserBrowseSelection(string Id, string Name);

    internal partial class GroupUserBrowse_Form : Form
    {
        #region Fields

        private readonly ILogger _logger;
        private readonly IWindowManager _windowManager;
        private readonly EcmHttpClient _objectiveClient;
        /// <summary>
        /// Decides which member kinds are listed in the tree and which may be selected.
        /// </summary>
        private GroupUserBrowseModeEnum _formBrowseMode;
        private string _parentGroupId;
        /// <summary>
        /// Set only when a valid item is chosen; ShowDialog returns it only when the result is OK.
        /// </summary>
        private GroupUserBrowseSelection _selectedMember;

        private const string ROOT_GROUP_ID = "gA0";
        /// <summary>
        /// Ids are classified by their first character only; any other first character is neither a
        /// user nor a group.
        /// </summary>
        private const char USER_ID_PREFIX = 'u';
        private const char GROUP_ID_PREFIX = 'g';

        #endregion

        #region Constructors

        public GroupUserBrowse_Form(ILogger logger, IWindowManager window_manager, EcmHttpClient objective_client)
        {
            _logger = logger;
            _windowManager = window_manager;
            _objectiveClient = objective_client;

            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the dialog result together with the selection, which is null unless the result
        /// is OK. Any exception is logged and reported as Abort with a null selection. For example,
        /// a null or empty ParentGroupId starts the tree at "gA0".
        /// </summary>
        public (DialogResult, GroupUserBrowseSelection) ShowDialog(GroupUserBrowseFormSettings settings, IntPtr owner_handle)
        {
            try
            {
                _formBrowseMode = settings.BrowseMode;
                _parentGroupId = string.IsNullOrEmpty(settings.ParentGroupId) ? ROOT_GROUP_ID : settings.ParentGroupId;

                var dialog_result = _windowManager.ShowDialog(this, settings.FormPosition, owner_handle, WindowStartupLocation.CenterOwner,
                    pre_show_event: SetupForm);

                return dialog_result == DialogResult.OK ? (dialog_result, _selectedMember) : (dialog_result, null);
            }
            catch(Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                return (DialogResult.Abort, null);
            }
        }

        #endregion

        #region Private Methods - Form / Dialog

        private bool SetupForm()
        {
            Text = "PriraTor - Select Objective User/Group";
            Objective_TreeView.Scrollable = true;
            return true;
        }

        /// <summary>
        /// An async void handler has no caller to receive its exceptions, so every failure is
        /// caught and logged here, and the finally block restores the cursor even when loading
        /// fails.
        /// </summary>
        private async void GroupUserBrowseForm_Load(object sender, EventArgs e)
        {
            try
            {
                _logger.LogInformation("Loading Objective Browse Group/User Form");
                FormUtil.SetWaitCursor(this);

                TreeNode root_node;
                var group_response = await _objectiveClient.Groups[_parentGroupId].Expand("name").GetAsync();
                // The node key is the group id; every later check reads Node.Name as the id and
                // its first character as the type.
                root_node = Objective_TreeView.Nodes.Add(_parentGroupId, group_response.Name, ObjectiveHelper.GetNodeIconIndex(_logger, Objective_ImageList, NodeItemType.Group));

                Objective_TreeView.Sort();
                await AddSubNodes(root_node);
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

        #endregion

        #region Private Methods - Object Retrieval

        /// <summary>
        /// Appends every member of the group under parent_node, fetched in pages of 50, with the
        /// member id as the node key and one icon for both normal and selected states. A failure is
        /// logged and shown to the user, and any nodes added before it stay in the tree.
        /// </summary>
        private async Task AddSubNodes(TreeNode parent_node)
        {
            try
            {
                // User nodes have no members to list, so nothing is requested for them.
                if (parent_node.Name.StartsWith(USER_ID_PREFIX.ToString()))
                {
                    _logger.LogWarning("Error in Add Sub Nodes: Unable to display contents of object type 'User'");
                    return;
                }

                string group_id = parent_node.Name;
                _logger.LogInformation("Loading child nodes for parent group {GroupId}", group_id);

                var request = _objectiveClient.Groups[group_id].Members.RequestPaginated(50);

                await foreach (var page in request)
                {
                    foreach (var component in page.Content)
                    {
                        var is_valid = false;
                        var component_name = component.Name;
                        var component_id = component.Id;
                        int icon_index = 0;

                        // An empty id throws here; the outer catch then stops the remaining
                        // members from loading. Ids starting with neither prefix leave is_valid
                        // false and are skipped.
                        switch (component_id[0])
                        {
                            case GROUP_ID_PREFIX:
                                is_valid = true;
                                icon_index = ObjectiveHelper.GetNodeIconIndex(_logger, Objective_ImageList, NodeItemType.Group);
                                break;

                            case USER_ID_PREFIX:
                                // Users are listed in every mode except GroupsOnly, so they can
                                // appear in UsersOnly mode beneath the groups that hold them.
                                is_valid = _formBrowseMode != GroupUserBrowseModeEnum.GroupsOnly;
                                icon_index = ObjectiveHelper.GetNodeIconIndex(_logger, Objective_ImageList, NodeItemType.User);
                                break;
                        }

                        if (is_valid)
                        {
                            _logger.LogInformation("Adding child nodes {ChildId} ({ChildName})", component_id, component_name);

                            // EnsureVisible expands the parent and scrolls so that each new child
                            // can be seen.
                            parent_node
                                .Nodes
                                .Add(component_id, component_name, icon_index, icon_index)
                                .EnsureVisible();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
                ShowUserWarning("Expand group failed. Error = " + ex.Message);
            }
        }

        #endregion

        #region Private Methods - User Interaction

        /// <summary>
        /// When no node is selected, reading Name throws; the catch logs it and the button state
        /// stays as it was.
        /// </summary>
        private void UpdateSelectButton()
        {
            try
            {
                string selected_key = Objective_TreeView.SelectedNode.Name;

                Select_Button.Enabled = IsValidSelection(selected_key);
                UpdateSelectButtonText(selected_key);
                UpdateSelectedItemLabelText(selected_key);
            }
            catch(Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
        }

        /// <summary>
        /// A group is valid unless the mode is UsersOnly, and a user is valid unless the mode is
        /// GroupsOnly. For example, "u12" in GroupsOnly mode gives false. Any other prefix is never
        /// valid.
        /// </summary>
        private bool IsValidSelection(string selected_item_key)
        {
            switch(selected_item_key[0])
            {
                case GROUP_ID_PREFIX:
                    return _formBrowseMode != GroupUserBrowseModeEnum.UsersOnly;

                case USER_ID_PREFIX:
                    return _formBrowseMode != GroupUserBrowseModeEnum.GroupsOnly;
            }

            return false;
        }

        private void UpdateSelectButtonText(string selected_item_key)
        {
            switch (selected_item_key[0])
            {
                case GROUP_ID_PREFIX:
                    Select_Button.Text = "&Select Group";
                    break;

                case USER_ID_PREFIX:
                    Select_Button.Text = "&Select User";
                    break;

                default:
                    Select_Button.Text = "&Select User/Group";
                    break;
            }
        }

        private void UpdateSelectedItemLabelText(string selected_item_key)
        {
            SelectedItem_Label.Text = "Selected Item = " + selected_item_key;
        }

        private async void Objective_TreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (Objective_TreeView.SelectedNode != null)
                {
                    // Only groups with no child nodes are loaded, so a group already loaded just
                    // toggles on a double-click, while an empty group is queried again each time.
                    if (Objective_TreeView.SelectedNode.Name.StartsWith(GROUP_ID_PREFIX.ToString()) && Objective_TreeView.SelectedNode.Nodes.Count == 0)
                    {
                        FormUtil.SetWaitCursor(this);

                        try
                        {
                            await AddSubNodes(Objective_TreeView.SelectedNode);
                        }
                        finally
                        {
                            FormUtil.SetDefaultCursor(this);
                        }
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
            SelectCurrentItemAndClose();
        }

        /// <summary>
        /// Shared by the Select button and the Return key. DialogResult is set to OK before Close
        /// so that ShowDialog reports OK and hands back _selectedMember.
        /// </summary>
        private void SelectCurrentItemAndClose()
        {
            if (Objective_TreeView.SelectedNode == null)
                return;

            if (IsValidSelection(Objective_TreeView.SelectedNode.Name))
            {
                _selectedMember = new GroupUserBrowseSelection(Objective_TreeView.SelectedNode.Name, Objective_TreeView.SelectedNode.Text);

                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                ShowUserWarning("Selected item was not of the correct user or group type.");
            }
        }

        /// <summary>
        /// The button is refreshed on every key release, so arrow-key moves update it as well;
        /// Return then tries to select the current item.
        /// </summary>
        private void Objective_TreeView_KeyUp(object sender, KeyEventArgs e)
        {
            UpdateSelectButton();

            if (e.KeyCode == Keys.Return)
                SelectCurrentItemAndClose();
        }

        private void Objective_TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            UpdateSelectButton();
        }

        private void ShowUserWarning(string message)
        {
            // The message box is owned by this form and has an empty caption.
            MessageBox.Show(this, message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion
    }
}
