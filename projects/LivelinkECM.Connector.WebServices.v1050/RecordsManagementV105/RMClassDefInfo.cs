/*
 * Holds a class definition's name, node id and child flag; RecordsManagementHandler.Convert turns
 * it into a ClassificationInfo.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV105
{
    /// <summary>
    /// A classification of the records-management tree.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:RecMan.service.livelink.alravia.com")]
    public class RMClassDefInfo
    {
        public string Name { get; set; }
        public long NodeID { get; set; }
        /// <summary>
        /// Nullable; the handler treats null as no children.
        /// </summary>
        public bool? HasChildren { get; set; }
    }
}
