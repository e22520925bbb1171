/*
 * Holds one version entry of a document under camelCase keys, except "LatestVersionLabel" and
 * "VersionLabel", which are capitalised. Created and Modified stay raw strings, so any date
 * parsing is left to callers. Unlike the document models, several members here are non-nullable
 * value types, which changes how missing values and zero values behave.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract()]
    public class DocumentVersion
    {
        #region /* FIELD */ Members

        [DataMember(Name = "aclStatus", EmitDefaultValue = false)]
        public string AclStatus { get; set; }
        
        [DataMember(Name = "created", EmitDefaultValue = false)]
        public string Created { get; set; }
        
        [DataMember(Name = "createdBy", EmitDefaultValue = false)]
        public string CreatedBy { get; set; }

        [DataMember(Name = "createdByGuid", EmitDefaultValue = false)]
        public string CreatedByGuid { get; set; }
        
        [DataMember(Name = "envId", EmitDefaultValue = false)]
        public string EnvId { get; set; }
        
        [DataMember(Name = "extension", EmitDefaultValue = false)]
        public string Extension { get; set; }
        
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// LatestVersionLabel is a list of strings, while VersionLabel below is a single string.
        /// </summary>
        [DataMember(Name = "LatestVersionLabel", EmitDefaultValue = false)]
        public List<string> LatestVersionLabel { get; set; }

        /// <summary>
        /// With a non-nullable int and EmitDefaultValue = false, a value of 0 is not written and a
        /// missing key reads back as 0, so "absent" and "zero" cannot be told apart; the same holds
        /// for OfficialVer, Size, SyncMod and Versions.
        /// </summary>
        [DataMember(Name = "latestVersionNumber", EmitDefaultValue = false)]
        public int LatestVersionNumber { get; set; }

        /// <summary>
        /// In the same way, Locked = false is left out on write, and a missing "locked" key reads
        /// as false.
        /// </summary>
        [DataMember(Name = "locked", EmitDefaultValue = false)]
        public bool Locked { get; set; }

        [DataMember(Name = "modified", EmitDefaultValue = false)]
        public string Modified { get; set; }

        [DataMember(Name = "modifiedBy", EmitDefaultValue = false)]
        public string ModifiedBy { get; set; }

        [DataMember(Name = "modifiedByGuid", EmitDefaultValue = false)]
        public string ModifiedByGuid { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "officialVer", EmitDefaultValue = false)]
        public int OfficialVer { get; set; }

        [DataMember(Name = "size", EmitDefaultValue = false)]
        public int Size { get; set; }

        [DataMember(Name = "syncMod", EmitDefaultValue = false)]
        public long SyncMod { get; set; }
        
        [DataMember(Name = "url", EmitDefaultValue = false)]
        public string Url { get; set; }

        [DataMember(Name = "VersionLabel", EmitDefaultValue = false)]
        public string VersionLabel { get; set; }
        
        [DataMember(Name = "versions", EmitDefaultValue = false)]
        public int Versions { get; set; }

        #endregion // END "FIELD { get; set; }" Members
    }
}
