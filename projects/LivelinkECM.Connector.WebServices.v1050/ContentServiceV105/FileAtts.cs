/*
 * File attributes sent as a header of the upload request: created and modified times, file name
 * and size, written as a data contract.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.ContentServiceV105
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace="urn:Core.service.livelink.alravia.com")]
    public class FileAtts
    {
        /// <summary>
        /// With no Order set, DataContractSerializer writes members alphabetically, and that order
        /// matches the declared order here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.DateTime CreatedDate { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string FileName { get; set; }

        /// <summary>
        /// A long, so sizes above int.MaxValue (2,147,483,647 bytes) still fit.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public long FileSize { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public System.DateTime ModifiedDate { get; set; }
    }
}
