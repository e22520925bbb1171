/*
 * Wrapper around raw file bytes; Content is written as base64 text in one element, so the encoded
 * payload is about a third larger than the bytes.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.ADFServices
{
    [XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
    public class ServerFiles_File
    {
        private byte[] contentField;

        [XmlElementAttribute(DataType="base64Binary", Order=0)]
        public byte[] Content
        {
            get { return this.contentField; }
            set { this.contentField = value; }
        }
    }
}
