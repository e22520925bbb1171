/*
 * Collects three nullable switches, lists of file and mail format strings, a version mode string,
 * a locked-retention flag and an optional date as one settings object.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class OcrConfiguration
    {
        [DataMember(Name="IsInitialSetup", EmitDefaultValue=false)]
        public bool? IsInitialSetup { get; set; }
        [DataMember(Name="IsBacklogOn", EmitDefaultValue=false)]
        public bool? IsBacklogOn { get; set; }
        [DataMember(Name="IsMonitorOn", EmitDefaultValue=false)]
        public bool? IsMonitorOn { get; set; }
        [DataMember(Name="FileFormats", EmitDefaultValue=false)]
        public List<string> FileFormats { get; set; }
        [DataMember(Name="MailFormats", EmitDefaultValue=false)]
        public List<string> MailFormats { get; set; }
        /// <summary>
        /// A free string, not an enum, so any value passes through unchecked.
        /// </summary>
        [DataMember(Name="VersionMode", EmitDefaultValue=false)]
        public string VersionMode { get; set; }
        [DataMember(Name="ShouldRetainLocked", EmitDefaultValue=false)]
        public bool? ShouldRetainLocked { get; set; }
        /// <summary>
        /// Nullable: an unset date is omitted on write instead of being sent as DateTime.MinValue.
        /// </summary>
        [DataMember(Name="SinceDate", EmitDefaultValue=false)]
        public DateTime? SinceDate { get; set; }
    }
}
