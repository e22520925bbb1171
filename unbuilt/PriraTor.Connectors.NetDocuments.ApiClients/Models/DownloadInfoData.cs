/*
 * Groups four optional download values: a count, a folder count, a container name, and the
 * documents listed under dlpRestrictedDocuments, each as a full DocumentModel. The counts are
 * nullable, so a missing key stays null rather than reading as zero.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract()]
    public class DownloadInfoData
    {
        #region /* FIELD */ Members

        [DataMember(Name = "count", EmitDefaultValue = false)]
        public int? Count { get; set; }

        [DataMember(Name = "foldersCount", EmitDefaultValue = false)]
        public int? FoldersCount { get; set; }

        [DataMember(Name = "dlpRestrictedDocuments", EmitDefaultValue = false)]
        public List<DocumentModel> DlpRestrictedDocuments { get; set; }

        [DataMember(Name = "containerName", EmitDefaultValue = false)]
        public string ContainerName { get; set; }
    }

    #endregion // END "FIELD { get; set; }" Members
}
