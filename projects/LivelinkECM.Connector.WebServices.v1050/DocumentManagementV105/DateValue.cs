/*
 * Date values of a node's category, written as repeated Values elements, where null dates become
 * xsi:nil entries.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV105
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class DateValue : DataValue
    {
        [System.Xml.Serialization.XmlElementAttribute("Values", IsNullable=true)]
        public System.DateTime?[] Values { get; set; }
    }
}
