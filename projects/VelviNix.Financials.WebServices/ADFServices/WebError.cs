/*
 * One error entry in WebErrors.Items, made up of four string attributes and no child elements.
 * XmlSerializer writes each property that is not null as an attribute and leaves nulls out, so a
 * reader has to treat every field as optional. ErrorType, ErrorCode and both descriptions are
 * carried as given; nothing here parses or checks them.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.ADFServices
{
    [XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
    public class WebError
    {
        private string errorTypeField;
        private string errorCodeField;
        private string shortDescriptionField;
        private string descriptionField;

        [XmlAttributeAttribute()]
        public string ErrorType
        {
            get { return this.errorTypeField; }
            set { this.errorTypeField = value; }
        }

        [XmlAttributeAttribute()]
        public string ErrorCode
        {
            get { return this.errorCodeField; }
            set { this.errorCodeField = value; }
        }

        [XmlAttributeAttribute()]
        public string ShortDescription
        {
            get { return this.shortDescriptionField; }
            set { this.shortDescriptionField = value; }
        }

        [XmlAttributeAttribute()]
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }
    }
}
