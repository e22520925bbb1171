/*
 * Builds a tree entry from an XML element, taking its kind from the element's local name. A domain
 * element becomes a library, a folder element becomes a folder, and an element with any other name
 * is read as a document. The Id is kept as a string for all three kinds.
 */
using System.Xml.Linq;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// A library (domain), folder or document as the web service lists it.
    /// </summary>
    public class Node
    {
        public Node(XElement element)
        {
            switch (element.Name.LocalName)
            {
                case "domain":
                    Id = (string)element.Attribute("DomainID");
                    // For a DomainName of Finance the path becomes \Finance\; a missing DomainName
                    // leaves Name null and the path just two backslashes.
                    Name = (string)element.Attribute("DomainName");
                    // Libraries carry no path: theirs is their name between separators.
                    FullPath = "\\" + Name + "\\";
                    Type = NodeTypes.Domain;
                    break;
                case "folder":
                    Id = (string)element.Attribute("FolderID");
                    Name = (string)element.Attribute("Name");
                    FullPath = (string)element.Attribute("Path");
                    Type = NodeTypes.Folder;
                    break;
                // Every name other than domain or folder falls here, so an unexpected element is
                // still read with the document attributes.
                default:
                    Id = (string)element.Attribute("DocumentID");
                    Name = (string)element.Attribute("Name");
                    FullPath = (string)element.Attribute("Path");
                    Type = NodeTypes.Document;
                    break;
            }
        }

        public string Id { get; }

        public string Name { get; }

        public string FullPath { get; }

        public NodeTypes Type { get; }
    }
}
