/*
 * Error report made of a wrapper element of WebError entries plus an IsError attribute. IsError is
 * a separate flag, and nothing here ties it to whether Items holds any entries. A null Items
 * writes no wrapper element.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class WebErrors
    {
        private WebError[] itemsField;
        private bool isErrorField;

        [XmlArrayAttribute(Order=0)]
        public WebError[] Items
        {
            get { return this.itemsField; }
            set { this.itemsField = value; }
        }

        [XmlAttributeAttribute()]
        public bool IsError
        {
            get { return this.isErrorField; }
            set { this.isErrorField = value; }
        }
    }
}
