/*
 * Text attribute with optional DisplayLength and MaxLength sizes and two string lists, ValidValues
 * and Values, each written as repeated elements.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV105
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class StringAttribute : Attribute
    {
        public int? DisplayLength { get; set; }
        public int? MaxLength { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("ValidValues")]
        public string[] ValidValues { get; set; }
        /// <summary>
        /// Unlike the numeric attribute forms, these string lists are not marked IsNullable.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Values")]
        public string[] Values { get; set; }
    }
}
