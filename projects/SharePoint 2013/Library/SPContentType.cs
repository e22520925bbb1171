using System;
using System.Xml.Linq;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// A content type read from XML, with each child of its Fields element turned into an SPColumn.
    /// </summary>
    public class SPContentType
    {
        /// <summary>
        /// Create a SPContentType object from a fragment of XML
        /// </summary>
        /// <param name="content_type">The XML fragment</param>
        public SPContentType(XElement content_type, IContextBase logger)
        {
            // The namespace is taken from this element so that the Fields lookup matches
            // namespaced XML.
            string NAMESPACE = content_type.GetDefaultNamespace().NamespaceName;

            // Columns is created before parsing, so it is empty rather than null when there is no
            // Fields element.
            Columns = new SPColumnCollection();

            foreach (var att in content_type.Attributes())
            {
                switch (att.Name.LocalName)
                {
                    case "ID":
                        ID = att.Value;
                        break;
                    case "Name":
                        Name = att.Value;
                        break;
                    case "Group":
                        Group = att.Value;
                        break;

                    default:
                        break;
                }
            }

            XName name = XName.Get("Fields", NAMESPACE);
            XElement fields = content_type.Element(name);
            if (fields != null)
            {
                foreach (XElement e in fields.Elements())
                {
                    // A malformed field throws out of SPColumn and aborts this whole content type.
                    Columns.Add(new SPColumn(e, logger));
                }
            }
        }

        public string Name { get; private set; }

        public string Group { get; private set; }

        public string ID { get; private set; }

        /// <summary>
        /// Gets the columns that exist in this content type
        /// </summary>
        public SPColumnCollection Columns { get; private set; }

        /// <summary>
        /// Determines whether this content type can be seen by the user
        /// </summary>
        public bool IsHidden { get { return (Group == "_Hidden"); } }

        /// <summary>
        /// Find the content type's column with a specific ID
        /// </summary>
        /// <param name="id">Column ID to find</param>
        /// <returns>Requested column or null if not found</returns>
		public SPColumn GetColumnById(Guid id)
		{
			// Only visible columns are searched, so a hidden column's ID returns null even though
			// the column is present.
			foreach (var column in Columns.GetVisibleColumns())
			{
				if (column.ID == id)
					return column;
			}
			return null;
        }

        /// <summary>
        /// Find the content type's column with a specific name
        /// </summary>
        /// <param name="name">Column name to find</param>
        /// <returns>Requested column or null if not found</returns>
		public SPColumn GetColumnByName(string name)
		{
			foreach (var column in Columns.GetVisibleColumns())
			{
				// This match ignores case and covers visible columns only.
				if (String.Compare(column.Name, name, true) == 0)
					return column;
			}
			return null;
		}

        public override string ToString()
        {
            return Name;
        }
    }
}
