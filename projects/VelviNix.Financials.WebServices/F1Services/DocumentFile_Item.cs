/*
 * Groups Document_Item records under one import: the documents go in a Documents element with one
 * child per document, and ImportName and ProcessingGroup are written as attributes on the same
 * element.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class DocumentFile_Item
    {
        private Document_Item[] documentsField;
        private string importNameField;
        private string processingGroupField;

        /// <summary>
        /// A null array leaves the Documents element out entirely, while an empty array writes it
        /// with no children; each child follows Document_Item's own layout.
        /// </summary>
        [XmlArrayAttribute(Order=0)]
        public Document_Item[] Documents
        {
            get { return this.documentsField; }
            set { this.documentsField = value; }
        }

        /// <summary>
        /// A null ImportName or ProcessingGroup is left out of the XML rather than written as an
        /// empty attribute.
        /// </summary>
        [XmlAttributeAttribute()]
        public string ImportName
        {
            get { return this.importNameField; }
            set { this.importNameField = value; }
        }

        [XmlAttributeAttribute()]
        public string ProcessingGroup
        {
            get { return this.processingGroupField; }
            set { this.processingGroupField = value; }
        }
    }
}
