/*
 * Maps a DocuShare user element for XmlSerializer, including its property groups, name fields,
 * email address, time zone and a list of contact users. Each property binds to the element name
 * given in its attribute.
 */
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// User
    /// </summary>
    [XmlRoot(ElementName = "User", Namespace = "")]
    public class User : FoundObject
    {
        /// <summary>
        /// IsNullable = false makes XmlSerializer omit this element when the property is null
        /// instead of writing an xsi:nil element.
        /// </summary>
        [XmlElement(ElementName = "AccessControlled", IsNullable = false)]
        public AccessControlled AccessControlled { get; set; }

        [XmlElement(ElementName = "BaseProps", IsNullable = false)]
        public BaseProps BaseProps { get; set; }

        [XmlElement(ElementName = "Principals", IsNullable = false)]
        public Principals Principals { get; set; }

        [XmlElement(ElementName = "Owned", IsNullable = false)]
        public Owned Owned { get; set; }

        [XmlElement("givenName")]
        public string GivenName { get; set; }

        [XmlElement("familyName")]
        public string FamilyName { get; set; }

        [XmlElement("username")]
        public string Username { get; set; }

        [XmlElement("emailAddress")]
        public string EmailAddress { get; set; }

        [XmlElement("timezone")]
        public string Timezone { get; set; }

        /// <summary>
        /// Contacts are nested User elements inside a contacts wrapper, so the type is recursive.
        /// </summary>
        [XmlArray("contacts")]
        [XmlArrayItem("User")]
        public User[] Contacts { get; set; }
    }
}
