/*
 * Holds one document: its header values are attributes, and its lines are nested in a Lines
 * element. DocumentFile_Item carries an array of these, so one import can hold many documents,
 * each with many lines.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class Document_Item
    {
        private DocumentLine_Item[] linesField;
        private string documentIdField;
        private string busRegNbrField;
        private string currencyCodeField;
        private string documentRef1Field;
        private string imageFileNameField;
        private string imageServerFolderField;

        /// <summary>
        /// Each entry is written as a DocumentLine_Item child of Lines; a null array drops Lines,
        /// while an empty array keeps an empty Lines element.
        /// </summary>
        [XmlArrayAttribute(Order=0)]
        public DocumentLine_Item[] Lines
        {
            get { return this.linesField; }
            set { this.linesField = value; }
        }

        /// <summary>
        /// Every header value is a string, so an unset one is left out rather than written as an
        /// empty attribute.
        /// </summary>
        [XmlAttributeAttribute()]
        public string DocumentId
        {
            get { return this.documentIdField; }
            set { this.documentIdField = value; }
        }

        [XmlAttributeAttribute()]
        public string BusRegNbr
        {
            get { return this.busRegNbrField; }
            set { this.busRegNbrField = value; }
        }

        [XmlAttributeAttribute()]
        public string CurrencyCode
        {
            get { return this.currencyCodeField; }
            set { this.currencyCodeField = value; }
        }

        [XmlAttributeAttribute()]
        public string DocumentRef1
        {
            get { return this.documentRef1Field; }
            set { this.documentRef1Field = value; }
        }

        /// <summary>
        /// ImageFileName and ImageServerFolder are separate attributes, and nothing here joins them
        /// into a path.
        /// </summary>
        [XmlAttributeAttribute()]
        public string ImageFileName
        {
            get { return this.imageFileNameField; }
            set { this.imageFileNameField = value; }
        }

        [XmlAttributeAttribute()]
        public string ImageServerFolder
        {
            get { return this.imageServerFolderField; }
            set { this.imageServerFolderField = value; }
        }
    }
}
