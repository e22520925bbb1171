/*
 * Orders tree nodes so that nodes whose Name maps to a folder or file object type come before all
 * other nodes. Within each group, nodes are sorted by their display text using string.Compare,
 * which is culture-sensitive. Compare casts both arguments and passes them to CompareTreeNodes.
 */
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using System.Collections;
using System.Windows.Forms;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms
{
    internal class TreeViewContainerThenDocumentNodeSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            // Any argument that is not a TreeNode becomes null here, so it sorts after real nodes.
            var left_node = x as TreeNode;
            var right_node = y as TreeNode;
            return CompareTreeNodes(left_node, right_node);
        }

        public int CompareTreeNodes(TreeNode x, TreeNode y)
        {
            if (x == null && y == null)
            {
                return 0;
            }

            // Null nodes sort last, because a null left node is greater than any node.
            if (x == null && y != null)
            {
                return 1;
            }

            if (y == null && x != null)
            {
                return -1;
            }

            var left_node_object_type = ObjectiveHelper.GetObjectTypeFromObjectId(x.Name);
            var right_node_object_type = ObjectiveHelper.GetObjectTypeFromObjectId(y.Name);

            if (IsFolderOrFile(left_node_object_type)
                && IsFolderOrFile(right_node_object_type))
            {
                return string.Compare(x.Text, y.Text);
            }

            if (!IsFolderOrFile(left_node_object_type)
                && !IsFolderOrFile(right_node_object_type))
            {
                return string.Compare(x.Text, y.Text);
            }

            // For a mixed pair, the folder or file node comes first. For example, folder "Zeta"
            // against a non-folder "Alpha" gives -1.
            if (IsFolderOrFile(left_node_object_type)
                        && !IsFolderOrFile(right_node_object_type))
            {
                return -1;
            }

            return 1;

        }

        private static bool IsFolderOrFile(ObjectTypeEnum object_type)
        {
            return object_type == ObjectTypeEnum.ObjectTypeFolder
                || object_type == ObjectTypeEnum.ObjectTypeFile;
        }
    }
}
