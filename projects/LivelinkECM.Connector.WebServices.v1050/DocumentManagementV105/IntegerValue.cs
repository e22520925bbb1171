/*
 * Integer data value extending DataValue; Values is a flat list of Values elements, each a
 * nullable long written as xsi:nil when null.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV105
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class IntegerValue : DataValue
    {
        [System.Xml.Serialization.XmlElementAttribute("Values", IsNullable=true)]
        public long?[] Values { get; set; }
    }
}
