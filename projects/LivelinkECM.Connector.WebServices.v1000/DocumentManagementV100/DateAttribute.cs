/*
 * Date attribute definition; ShowTime stays null when absent, and both arrays are written as bare
 * repeated elements, with nil entries for nulls.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV100
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class DateAttribute : Attribute
    {
        public bool? ShowTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("ValidValues", IsNullable=true)]
        public System.DateTime?[] ValidValues { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Values", IsNullable=true)]
        public System.DateTime?[] Values { get; set; }
    }
}
