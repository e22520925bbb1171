/*
 * Node record exchanged by the document service: identifiers, name and type, plus optional nested
 * container, permission, version and metadata parts, returned by GetNode, ListNodes and the other
 * node reads and sent back whole by UpdateNode.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV105
{
    /// <summary>
    /// A node: folder, document, workspace, category...
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class Node
    {
        public long ID { get; set; }
        public long ParentID { get; set; }
        public long VolumeID { get; set; }
        public string Name { get; set; }
        public string Nickname { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Nullable, unlike the long identifiers above, so it can be absent from the reply.
        /// </summary>
        public int? Catalog { get; set; }
        public NodeContainerInfo ContainerInfo { get; set; }
        public NodePermissions Permissions { get; set; }
        public NodeVersionInfo VersionInfo { get; set; }
        public Metadata Metadata { get; set; }
    }
}
