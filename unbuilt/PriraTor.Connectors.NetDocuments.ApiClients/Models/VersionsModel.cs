using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
    /// <summary>
    /// Here Official is an int, while Version.Official is a bool, so the two cannot be copied
    /// across directly. LatestVersionLabel is a list of nullable ints, even though
    /// OfficialVersionLabel is a string. SearchInfo is only a bool flag; the per-version hit
    /// details live in Version.Search. TotalSize is a long so that the sizes summed over all
    /// versions can go beyond the int range. Count is sent as its own field and is never worked out
    /// from Versions.
    /// </summary>
    [DataContract]
    public class VersionsModel
    {
        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [DataMember(Name="Count", EmitDefaultValue=false)]
        public int? Count { get; set; }

        /// <summary>
        /// Gets or Sets Official
        /// </summary>
        [DataMember(Name="Official", EmitDefaultValue=false)]
        public int? Official { get; set; }

        /// <summary>
        /// Gets or Sets OfficialVersionName
        /// </summary>
        [DataMember(Name="OfficialVersionName", EmitDefaultValue=false)]
        public string OfficialVersionName { get; set; }

        /// <summary>
        /// Gets or Sets OfficialVersionLabel
        /// </summary>
        [DataMember(Name="OfficialVersionLabel", EmitDefaultValue=false)]
        public string OfficialVersionLabel { get; set; }

        /// <summary>
        /// Gets or Sets LatestVersionLabel
        /// </summary>
        [DataMember(Name="LatestVersionLabel", EmitDefaultValue=false)]
        public List<int?> LatestVersionLabel { get; set; }

        /// <summary>
        /// Gets or Sets LatestVersionNumber
        /// </summary>
        [DataMember(Name="LatestVersionNumber", EmitDefaultValue=false)]
        public int? LatestVersionNumber { get; set; }

        /// <summary>
        /// Gets or Sets AutoVersion
        /// </summary>
        [DataMember(Name="AutoVersion", EmitDefaultValue=false)]
        public bool? AutoVersion { get; set; }

        /// <summary>
        /// Gets or Sets Annotations
        /// </summary>
        [DataMember(Name="Annotations", EmitDefaultValue=false)]
        public bool? Annotations { get; set; }

        /// <summary>
        /// Gets or Sets Versions
        /// </summary>
        [DataMember(Name="Versions", EmitDefaultValue=false)]
        public List<Version> Versions { get; set; }

        /// <summary>
        /// Gets or Sets SearchInfo
        /// </summary>
        [DataMember(Name="SearchInfo", EmitDefaultValue=false)]
        public bool? SearchInfo { get; set; }

        /// <summary>
        /// Gets or Sets TotalSize
        /// </summary>
        [DataMember(Name="TotalSize", EmitDefaultValue=false)]
        public long? TotalSize { get; set; }
    }
}
