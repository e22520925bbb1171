using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObjectivePlugin.Objective;
using PriraTor.PluginUtils.Common;
using NodeType = ObjectivePlugin.Plugin.ObjectiveHelper.NodeItemType;

namespace ObjectivePlugin.Forms
{
    /// <summary>
    /// Browses the keyword libraries and their keyword hierarchies (narrower keywords under broader ones), or the
    /// keywords of one library.
    /// </summary>
    internal class KeywordBrowse_Form : TreeBrowse_Form
    {
        private const string PATH_DELIMITER = "/";
        private Objective_Class _objective;
        private bool _showLibraries;
        private string _libraryId;

        internal KeywordBrowse_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "KeywordBrowse_Form";
        }

        /// <summary>
        /// show_libraries: pick a library rather than a keyword. OK with the picked item and, for a keyword, the
        /// ids and names of the keywords from the top of its library down to it, "/"-separated.
        /// </summary>
        internal DialogResult ShowObjectiveKeywordBrowseForm(string keyword_library_id, Objective_Class objective_handler, bool show_libraries,
            out string keyword_name, out string keyword_id, out string keyword_id_path, out string keyword_name_path)
        {
            _objective = objective_handler;
            _showLibraries = show_libraries;
            _libraryId = keyword_library_id;
            List<TreeNode> roots;
            if (show_libraries || string.IsNullOrEmpty(keyword_library_id))
            {
                KeywordLibrary libraries = null;
                _objective.GetKeywordLibraries(ref libraries);
                roots = libraries.Items.Select(l => NewNode(l.Id, l.Name, NodeType.KeywordLibrary, !show_libraries)).ToList();
            }
            else
            {
                roots = Keywords(keyword_library_id, "").ToList();
            }

            var result = ShowTree(show_libraries ? "Select a Keyword Library" : "Select a Keyword", roots, false, out keyword_id, out keyword_name);
            var nodes = new List<TreeNode>();
            for (var node = result == DialogResult.OK ? Picked : null; node != null && (NodeType)node.Tag == NodeType.Keyword; node = node.Parent)
            {
                nodes.Insert(0, node);
            }
            keyword_id_path = string.Join(PATH_DELIMITER, nodes.Select(n => n.Name));
            keyword_name_path = nodes.Count > 0 ? string.Join(PATH_DELIMITER, nodes.Select(n => n.Text)) : keyword_name;
            return result;
        }

        protected override IEnumerable<TreeNode> LoadChildren(TreeNode node)
        {
            var library = node;
            while (library.Parent != null)
            {
                library = library.Parent;
            }
            return (NodeType)library.Tag == NodeType.KeywordLibrary
                ? Keywords(library.Name, node == library ? "" : node.Name)
                : Keywords(_libraryId, node.Name);
        }

        protected override bool CanPick(TreeNode node) => (NodeType)node.Tag == (_showLibraries ? NodeType.KeywordLibrary : NodeType.Keyword);

        /// <summary>The keywords of the library directly under the keyword parent_id (the top ones for "").</summary>
        private IEnumerable<TreeNode> Keywords(string library_id, string parent_id)
        {
            KeywordLibrary keywords = null;
            if (!_objective.GetKeywordsLibraryContents(library_id, false, ref keywords))
            {
                return new TreeNode[0];
            }
            return keywords.Items.Where(k => (k.ParentID ?? "") == parent_id)
                .Select(k => NewNode(k.Id, k.Name, NodeType.Keyword, keywords.Items.Any(c => c.ParentID == k.Id)));
        }
    }
}
