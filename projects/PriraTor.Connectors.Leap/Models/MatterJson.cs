/*
 * Maps a full matter record onto camelCase JSON keys, including the double-underscore keys
 * __firmId, __id, __className and __substitution. Most values are plain strings, including credit,
 * percentageComplete and the onlyAllow members, so they keep whatever text the payload sends.
 * Nested objects (Acl, Accounting, Archive, Substitution) and the CriticalDates dictionary are
 * bound through their own contract types, and lists of ids are kept as string lists. Every member
 * is nullable and skipped on output when null, so serializing a partly filled instance writes only
 * the keys that are set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MatterJson
    {
        /// <summary>
        /// The C# name drops the leading underscores, but the serializer binds by the Name value,
        /// so the payload key must be exactly __firmId.
        /// </summary>
        [DataMember(Name = "__firmId", EmitDefaultValue = false)]
		public string FirmId { get; set; } 

		[DataMember(Name = "type", EmitDefaultValue = false)]
		public string Type { get; set; } 

		[DataMember(Name = "typeAlias", EmitDefaultValue = false)]
		public string TypeAlias { get; set; } 

		[DataMember(Name = "matterTypeId", EmitDefaultValue = false)]
		public string MatterTypeId { get; set; } 

		[DataMember(Name = "fileNumber", EmitDefaultValue = false)]
		public string FileNumber { get; set; } 

		[DataMember(Name = "credit", EmitDefaultValue = false)]
		public string Credit { get; set; } 

		[DataMember(Name = "personResponsible", EmitDefaultValue = false)]
		public string PersonResponsible { get; set; } 

		[DataMember(Name = "personActing", EmitDefaultValue = false)]
		public string PersonActing { get; set; } 

		[DataMember(Name = "personAssisting", EmitDefaultValue = false)]
		public string PersonAssisting { get; set; } 

		[DataMember(Name = "staffInitials", EmitDefaultValue = false)]
		public string StaffInitials { get; set; } 

		[DataMember(Name = "title", EmitDefaultValue = false)]
		public string Title { get; set; } 

		/// <summary>
		/// This is a nested contract; when it is null, the whole acl object is left out when
		/// serializing.
		/// </summary>
		[DataMember(Name = "acl", EmitDefaultValue = false)]
		public AclJson Acl { get; set; } 

		/// <summary>
		/// Critical dates are keyed by string; a missing key leaves the dictionary null rather than
		/// empty.
		/// </summary>
		[DataMember(Name = "criticalDates", EmitDefaultValue = false)]
		public Dictionary<string,CriticalDate> CriticalDates { get; set; } 

		[DataMember(Name = "referrerCardId", EmitDefaultValue = false)]
		public string ReferrerCardId { get; set; } 

		[DataMember(Name = "referrerPersonId", EmitDefaultValue = false)]
		public string ReferrerPersonId { get; set; } 

		/// <summary>
		/// One of the few numeric members; like RecordVersion, it stays null when the key is
		/// missing.
		/// </summary>
		[DataMember(Name = "deleteCode", EmitDefaultValue = false)]
		public Int32? DeleteCode { get; set; } 

		[DataMember(Name = "accounting", EmitDefaultValue = false)]
		public MatterAccountingJson Accounting { get; set; } 

		[DataMember(Name = "archive", EmitDefaultValue = false)]
		public MatterArchiveJson Archive { get; set; } 

		[DataMember(Name = "fileLocation", EmitDefaultValue = false)]
		public string FileLocation { get; set; } 

		/// <summary>
		/// Lists of ids held as strings; their order and any duplicates are kept as received.
		/// </summary>
		[DataMember(Name = "definableTableList", EmitDefaultValue = false)]
		public List<string> DefinableTableList { get; set; } 

		[DataMember(Name = "cardList", EmitDefaultValue = false)]
		public List<string> CardList { get; set; } 

		[DataMember(Name = "state", EmitDefaultValue = false)]
		public string State { get; set; } 

		[DataMember(Name = "recordVersion", EmitDefaultValue = false)]
		public Int32? RecordVersion { get; set; } 

		[DataMember(Name = "baseRecurringMatter", EmitDefaultValue = false)]
		public string BaseRecurringMatter { get; set; } 

		[DataMember(Name = "workObtained", EmitDefaultValue = false)]
		public string WorkObtained { get; set; } 

		[DataMember(Name = "titleClient", EmitDefaultValue = false)]
		public string TitleClient { get; set; } 

		[DataMember(Name = "clientPrefix", EmitDefaultValue = false)]
		public string ClientPrefix { get; set; } 

		[DataMember(Name = "clientSuffix", EmitDefaultValue = false)]
		public string ClientSuffix { get; set; } 

		[DataMember(Name = "otherPrefix", EmitDefaultValue = false)]
		public string OtherPrefix { get; set; } 

		[DataMember(Name = "otherSuffix", EmitDefaultValue = false)]
		public string OtherSuffix { get; set; } 

		[DataMember(Name = "clientDefault", EmitDefaultValue = false)]
		public string ClientDefault { get; set; } 

		[DataMember(Name = "otherDefault", EmitDefaultValue = false)]
		public string OtherDefault { get; set; } 

		[DataMember(Name = "notificationStatus", EmitDefaultValue = false)]
		public string NotificationStatus { get; set; } 

		[DataMember(Name = "onlyAllowPersonResponsible", EmitDefaultValue = false)]
		public string OnlyAllowPersonResponsible { get; set; } 

		[DataMember(Name = "onlyAllowPersonActing", EmitDefaultValue = false)]
		public string OnlyAllowPersonActing { get; set; } 

		[DataMember(Name = "onlyAllowPersonAssisting", EmitDefaultValue = false)]
		public string OnlyAllowPersonAssisting { get; set; } 

		[DataMember(Name = "percentageComplete", EmitDefaultValue = false)]
		public string PercentageComplete { get; set; } 

		[DataMember(Name = "billingMethod", EmitDefaultValue = false)]
		public string BillingMethod { get; set; } 

		/// <summary>
		/// The only boolean member. Null means the key was missing and is left out on output, which
		/// differs from false, since false is still written.
		/// </summary>
		[DataMember(Name = "autoCustomDescription", EmitDefaultValue = false)]
		public Boolean? AutoCustomDescription { get; set; } 

        /// <summary>
        /// __className is stored as a plain string; nothing here selects a type from it.
        /// </summary>
        [DataMember(Name = "__className", EmitDefaultValue = false)]
        public string ClassName { get; set; }

        /// <summary>
        /// __id carries the record's id as a string, unlike the Guid ids in the PascalCase models.
        /// </summary>
        [DataMember(Name = "__id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "__substitution", EmitDefaultValue = false)]
        public SubstitutionJson Substitution { get; set; }
    }
}
