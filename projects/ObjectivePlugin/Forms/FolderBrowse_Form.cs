using System.Collections.Generic;
using System.Windows.Forms;
using ObjectivePlugin.Objective;
using ObjectivePlugin.Plugin;
using PriraTor.PluginUtils.Common;
using NodeType = ObjectivePlugin.Plugin.ObjectiveHelper.NodeItemType;
using ObjectType = ObjectivePlugin.Plugin.ObjectiveHelper.ObjectType_Enum;

namespace ObjectivePlugin.Forms
{
    /// <summary>
    /// Browses folders and files from a start folder (the user's home folder when none), with their documents
    /// when asked for.
    /// </summary>
    internal class FolderBrowse_Form : TreeBrowse_Form
    {
        /// <summary>
        /// Caps the contents fetched per folder at 5000 items.
        /// </summary>
        private const int MAX_CHILDREN = 5000;
        private Objective_Class _objective;
        private bool _displayDocuments;

        internal FolderBrowse_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "FolderBrowse_Form";
        }

        /// <summary>OK with the id and name of the picked folder, file or document.</summary>
        internal DialogResult ShowObjectiveFolderBrowseForm(string parent_folder, bool display_documents, bool expand_search_results, Objective_Class objective_handler,
            out string object_id, out string object_name)
        {
            _objective = objective_handler;
            _displayDocuments = display_documents;
            // A null or empty parent_folder starts at the user's home folder.
            var root_id = string.IsNullOrEmpty(parent_folder) ? _objective.HomeFolderId : parent_folder;
            var root = NewNode(root_id, _objective.GetObjectNameUsingID(root_id), NodeTypeOf(root_id), true);
            return ShowTree(display_documents ? "Select a Folder, File or Document" : "Select a Folder or File", new[] { root }, true, out object_id, out object_name);
        }

        protected override IEnumerable<TreeNode> LoadChildren(TreeNode node)
        {
            if (!_objective.GetFolderContents(node.Name, out var items, MAX_CHILDREN))
            {
                yield break;
            }

            foreach (var item in items)
            {
                var type = NodeTypeOf(item.ID);
                // Folders and files are always listed. Documents and electronic objects appear
                // only with display_documents. Every other type is skipped.
                if (type == NodeType.Folder || type == NodeType.File)
                {
                    // The expand marker is shown only when the item reports children.
                    yield return NewNode(item.ID, item.Name, type, item.ChildCount > 0);
                }
                else if (_displayDocuments && (type == NodeType.Document || type == NodeType.ElectronicObject))
                {
                    yield return NewNode(item.ID, item.Name, type, false, item.FileType);
                }
            }
        }

        /// <summary>
        /// Any node can be picked, including the start folder.
        /// </summary>
        protected override bool CanPick(TreeNode node) => true;

        /// <summary>
        /// The type comes from the id alone. Any type without a case here is shown as Location.
        /// </summary>
        private static NodeType NodeTypeOf(string object_id)
        {
            switch (ObjectiveHelper.GetObjectTypeFromObjectId(object_id))
            {
                case ObjectType.ObjectType_File:
                    return NodeType.File;
                case ObjectType.ObjectType_Document:
                    return NodeType.Document;
                case ObjectType.ObjectType_ElectronicObject:
                    return NodeType.ElectronicObject;
                case ObjectType.ObjectType_Folder:
                    return NodeType.Folder;
                default:
                    return NodeType.Location;
            }
        }
    }
}
