/*
 * Member field that a search matches against; XmlSerializer writes each value by its exact enum
 * name.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.MemberServiceV100
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:MemberService.service.livelink.alravia.com")]
    public enum SearchColumn
    {
        FIRSTNAME,
        LASTNAME,
        MAILADDRESS,
        NAME
    }
}
