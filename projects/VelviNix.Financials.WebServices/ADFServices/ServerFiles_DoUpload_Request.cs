/*
 * Upload request that adds three members on top of the inherited Auth element: the file payload as
 * a child element, and the DirCode and FileName strings as attributes. The bytes themselves sit in
 * ServerFiles_File, so this class holds only the payload reference and two strings. A null string
 * or null File is omitted from the XML.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.ADFServices
{
    [XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
    public class ServerFiles_DoUpload_Request : RequestBase
    {
        private ServerFiles_File fileField;
        private string dirCodeField;
        private string fileNameField;

        [XmlElementAttribute(Order=0)]
        public ServerFiles_File File
        {
            get { return this.fileField; }
            set { this.fileField = value; }
        }

        [XmlAttributeAttribute()]
        public string DirCode
        {
            get { return this.dirCodeField; }
            set { this.dirCodeField = value; }
        }

        [XmlAttributeAttribute()]
        public string FileName
        {
            get { return this.fileNameField; }
            set { this.fileNameField = value; }
        }
    }
}
