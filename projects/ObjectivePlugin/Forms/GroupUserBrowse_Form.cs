using System.Collections.Generic;
using System.Windows.Forms;
using ObjectivePlugin.Objective;
using ObjectivePlugin.Plugin;
using PriraTor.PluginUtils.Common;
using BrowseMode = ObjectivePlugin.Plugin.ObjectiveHelper.GroupUserBrowseMode_Enum;
using NodeType = ObjectivePlugin.Plugin.ObjectiveHelper.NodeItemType;

namespace ObjectivePlugin.Forms
{
    /// <summary>
    /// Browses groups and their users from a start group (the top group above the current user when none).
    /// </summary>
    internal class GroupUserBrowse_Form : TreeBrowse_Form
    {
        private Objective_Class _objective;
        private BrowseMode _mode;

        internal GroupUserBrowse_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "GroupUserBrowse_Form";
        }

        /// <summary>OK with the id and name of the picked group or user, as the mode allows.</summary>
        internal DialogResult ShowObjectiveGroupUserBrowseForm(string parent_group_id, BrowseMode browse_mode, Objective_Class objective_handler,
            out string object_id, out string object_name)
        {
            _objective = objective_handler;
            _mode = browse_mode;
            var root_id = parent_group_id;
            // With no start group, the tree starts from the top of the current user's group chain.
            if (string.IsNullOrEmpty(root_id))
            {
                var parent_id = _objective.CurrentUserID;
                // parent_id is both the id queried and where its parent is written, so each call
                // climbs one level. If the first call fails, root_id stays as given.
                while (_objective.GetObjectParentId(parent_id, ref parent_id) == 1)
                {
                    root_id = parent_id;
                }
            }
            var root = NewNode(root_id, _objective.GetObjectNameUsingID(root_id), NodeType.Group, true);
            return ShowTree(browse_mode == BrowseMode.GroupsOnly ? "Select a Group" : browse_mode == BrowseMode.UsersOnly ? "Select a User" : "Select a Group or User",
                new[] { root }, true, out object_id, out object_name);
        }

        protected override IEnumerable<TreeNode> LoadChildren(TreeNode node)
        {
            // A successful call with null ids is treated as an empty group.
            if (!_objective.GetGroupContents(node.Name, out string[] names, out string[] ids) || ids == null)
            {
                yield break;
            }

            for (int i = 0; i < ids.Length; i++)
            {
                var type = ObjectiveHelper.GetObjectTypeFromObjectId(ids[i]);
                // Subgroups always appear. Users are hidden in GroupsOnly mode. Other object types
                // are skipped.
                if (type == ObjectiveHelper.ObjectType_Enum.ObjectType_Group)
                {
                    yield return NewNode(ids[i], names[i], NodeType.Group, true);
                }
                else if (type == ObjectiveHelper.ObjectType_Enum.ObjectType_User && _mode != BrowseMode.GroupsOnly)
                {
                    yield return NewNode(ids[i], names[i], NodeType.User, false);
                }
            }
        }

        /// <summary>
        /// In Both mode any node can be picked, the root group included.
        /// </summary>
        protected override bool CanPick(TreeNode node) =>
            _mode == BrowseMode.Both || (NodeType)node.Tag == (_mode == BrowseMode.GroupsOnly ? NodeType.Group : NodeType.User);
    }
}
