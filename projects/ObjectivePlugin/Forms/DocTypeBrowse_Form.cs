using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObjectivePlugin.Objective;
using ObjectivePlugin.Plugin;
using PriraTor.PluginUtils.Common;
using NodeType = ObjectivePlugin.Plugin.ObjectiveHelper.NodeItemType;

namespace ObjectivePlugin.Forms
{
    /// <summary>
    /// Browses the object types from the root types down through their subtypes, with each type's catalogues
    /// (catalogue and field modes) and each catalogue's fields (field mode). Object types show as Repository nodes.
    /// </summary>
    internal class DocTypeBrowse_Form : TreeBrowse_Form
    {
        /// <summary>
        /// Used when the caller passes null for root_object_types.
        /// </summary>
        private static readonly string[] DefaultRootTypes = { "Document", "Electronic Object", "File", "Folder" };
        private DocumentTypeBrowseModes _mode;
        private Objective_Class _objective;

        internal DocTypeBrowse_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "DocTypeBrowse_Form";
        }

        /// <summary>
        /// root_object_types: type names to start at, all four root types when none; OK with the id and name of the
        /// picked type, catalogue or field.
        /// </summary>
        internal DialogResult ShowForm(DocumentTypeBrowseModes browse_mode, IEnumerable<string> root_object_types, bool expand_top_level_nodes,
            Objective_Class objective_handler, out string object_id, out string object_name)
        {
            _mode = browse_mode;
            _objective = objective_handler;
            // Names are trimmed and blank ones dropped, so " File , " still finds File.
            var names = (root_object_types ?? DefaultRootTypes).Select(n => n.Trim()).Where(n => n != "");
            // A name whose id lookup returns "" is dropped, so an unknown type name adds no root.
            var roots = names.Select(n => new { Name = n, Id = _objective.GetObjectTypeIdByName(n) }).Where(t => t.Id != "")
                .Select(t => NewNode(t.Id, t.Name, NodeType.Repository, true)).ToList();
            return ShowTree(browse_mode == DocumentTypeBrowseModes.DocumentTypes ? "Select a Document Type" : browse_mode == DocumentTypeBrowseModes.CatalogueTypes ? "Select a Catalogue" : "Select a Field",
                roots, expand_top_level_nodes, out object_id, out object_name);
        }

        protected override IEnumerable<TreeNode> LoadChildren(TreeNode node)
        {
            // A catalogue node lists only its fields, never subtypes or catalogues. node.Name is
            // passed where the object id is expected.
            if ((NodeType)node.Tag == NodeType.Catalogue)
            {
                if (_objective.GetCatalogueFields(node.Name, out string[] field_names, out string[] field_ids))
                {
                    // field_ids and field_names are read as parallel arrays of the same length.
                    for (int i = 0; i < field_ids.Length; i++)
                    {
                        yield return NewNode(field_ids[i], field_names[i], NodeType.CatalogueField, false);
                    }
                }
                yield break;
            }

            // Subtypes are listed for every mode, so document types stay reachable under their
            // parents.
            if (_objective.GetObjectSubTypes(node.Name, out var sub_types))
            {
                foreach (var type in sub_types)
                {
                    yield return NewNode(type.ObjectId, type.DisplayName, NodeType.Repository, true);
                }
            }

            // Catalogues are left out in DocumentTypes mode.
            if (_mode != DocumentTypeBrowseModes.DocumentTypes && _objective.GetObjectTypeCatalogues(node.Name, out string[] names, out string[] ids))
            {
                for (int i = 0; i < ids.Length; i++)
                {
                    // A catalogue is expandable only in Fields mode, the only mode that needs its
                    // fields.
                    yield return NewNode(ids[i], names[i], NodeType.Catalogue, _mode == DocumentTypeBrowseModes.Fields);
                }
            }
        }

        /// <summary>
        /// Only the kind of node the mode asks for can be picked; the rest are there just to
        /// navigate.
        /// </summary>
        protected override bool CanPick(TreeNode node)
        {
            switch (_mode)
            {
                case DocumentTypeBrowseModes.CatalogueTypes:
                    return (NodeType)node.Tag == NodeType.Catalogue;
                case DocumentTypeBrowseModes.Fields:
                    return (NodeType)node.Tag == NodeType.CatalogueField;
                default:
                    return (NodeType)node.Tag == NodeType.Repository;
            }
        }
    }
}
