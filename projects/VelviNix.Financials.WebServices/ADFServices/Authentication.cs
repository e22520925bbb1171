/*
 * Credential block that XmlSerializer writes as four string attributes on the Auth element of
 * every request type in this folder, through RequestBase.Auth. Each property is a plain
 * passthrough to its backing field with no checks. A null property is left out of the XML instead
 * of being written as an empty attribute.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.ADFServices
{
    [XmlTypeAttribute(Namespace="http://MelriLia.com/Public/Services")]
    public class Authentication
    {
        private string configField;
        private string functionNameField;
        private string userIdField;
        private string passwordField;

        [XmlAttributeAttribute()]
        public string Config
        {
            get { return this.configField; }
            set { this.configField = value; }
        }

        [XmlAttributeAttribute()]
        public string FunctionName
        {
            get { return this.functionNameField; }
            set { this.functionNameField = value; }
        }

        [XmlAttributeAttribute()]
        public string UserId
        {
            get { return this.userIdField; }
            set { this.userIdField = value; }
        }

        [XmlAttributeAttribute()]
        public string Password
        {
            get { return this.passwordField; }
            set { this.passwordField = value; }
        }
    }
}
