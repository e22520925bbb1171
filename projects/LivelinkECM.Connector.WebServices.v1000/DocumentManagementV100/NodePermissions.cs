/*
 * Four permission flags of a node; each is a non-nullable bool, so a missing element reads as
 * false.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV100
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class NodePermissions
    {
        public bool AddItemsPermission { get; set; }
        public bool DeletePermission { get; set; }
        public bool SeePermission { get; set; }
        public bool SeeContentsPermission { get; set; }
    }
}
