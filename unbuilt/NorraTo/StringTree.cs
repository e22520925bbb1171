/*
 * Builds a tree from separator-delimited paths, merging shared prefixes, then flattens it into an
 * indented list. AddPath walks down from the root, reusing the child keyed by each segment or
 * creating it, so "a/b" and "a/c" share one "a" node. GetIndentedList walks depth-first and lists
 * each node right after its parent.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace NorraTo
{
    public class StringTree
    {

        public StringTree.Node RootNode;

        public StringTree()
        {
            Clear();
        }

        public void Clear()
        {
            // Replacing the root drops every path added so far.
            RootNode = new StringTree.Node("");
        }

        public void AddPath(string Path, string Seperator)
        {
            StringList Nodes = StringList.FromString(Path, Seperator);
            StringTree.Node Parent = RootNode;
            StringTree.Node Node;
            foreach (string NodeValue in Nodes)
            {
                Node = null;
                // Segments match by exact key, so adding the same path twice creates no new nodes.
                if (Parent.SubNodes.ContainsKey(NodeValue))
                {
                    Node = Parent.SubNodes[NodeValue];
                }
                else
                {
                    Node = new StringTree.Node(NodeValue);
                    Parent.SubNodes[NodeValue] = Node;
                }
                Parent = Node;
            }
        }

        public StringList GetIndentedList(string IndentText)
        {
            StringList Result = new StringList();
            // The root is never listed itself, so its children appear at depth 0 with no indent.
            RootNode.GetIndentedList(Result, 0, IndentText);
            return Result;
        }

        public class Node
        {

            public string Value = "";
            public Dictionary<string, StringTree.Node> SubNodes = new Dictionary<string, StringTree.Node>();

            public Node(string Value)
            {
                this.Value = Value;
            }

            public void GetIndentedList(StringList List, int Indent, string IndentText)
            {
                StringTree.Node Node;

                foreach (KeyValuePair<string, StringTree.Node> KVP in SubNodes)
                {
                    Node = KVP.Value;
                    // At depth 2 with IndentText "  ", the value gets four leading spaces.
                    List.Add(StringHelper.Repeat(IndentText, Indent) + Node.Value);
                    Node.GetIndentedList(List, Indent + 1, IndentText);
                }

            }

        }

    }

}
