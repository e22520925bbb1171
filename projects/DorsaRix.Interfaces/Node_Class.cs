/*
 * Turns a repository tree XML element into a node with an id, name, full path and kind. It chooses
 * which attributes to read by the element's local name: document, domain or folder.
 */
using System;
using System.Xml;

namespace DorsaRix.Interfaces
{
    public enum NodeType_Enum
    {
        Document,
        Domain,
        /// <summary>
        /// LibraryFolder is another name for Domain, value 1, so the two cannot be told apart;
        /// Folder follows as 2.
        /// </summary>
        LibraryFolder = Domain,
        Folder
    };

    public class Node_Class
    {
        public Node_Class(XmlNode node)
        {
            // The switch runs once per attribute and assigns the same values each time; an element
            // with no attributes, or with another name, leaves every property at its default.
            foreach (XmlAttribute attrib in node.Attributes)
            {
                switch (node.LocalName)
                {
                    case "document":
                        Id = node.Attributes["DocumentID"].Value;
                        Name = node.Attributes["Name"].Value;
                        FullPath = node.Attributes["Path"].Value;
                        Type = NodeType_Enum.Document;
                        break;
                    case "domain":
                        Id = node.Attributes["DomainID"].Value;
                        Name = node.Attributes["DomainName"].Value;
                        IsHidden = Boolean.Parse(node.Attributes["IsHidden"].Value);
                        // Domain paths are built rather than read: name Sales gives \Sales\.
                        // IsHidden is read only for domains and stays false otherwise.
                        FullPath = "\\" + Name + "\\";
                        Type = NodeType_Enum.Domain;
                        break;
                    case "folder":
                        Id = node.Attributes["FolderID"].Value;
                        Name = node.Attributes["Name"].Value;
                        FullPath = node.Attributes["Path"].Value;
                        Type = NodeType_Enum.Folder;
                        break;
                }
            }
        }

        public string Id { get; }

        public string Name { get; }

        public string FullPath { get; }

        public NodeType_Enum Type { get; }

        public bool IsHidden { get; }
    }
}
