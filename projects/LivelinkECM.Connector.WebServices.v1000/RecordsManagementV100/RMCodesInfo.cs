/*
 * RMCodesInfo, mapped for XmlSerializer into the records-management namespace, has no members.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:RecMan.service.livelink.alravia.com")]
    public class RMCodesInfo
    {
    }
}
