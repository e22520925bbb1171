using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// The service uses camelCase wire names here, and the C# property names are PascalCase
    /// versions of them.
    /// </summary>
    [DataContract]
    public class RecurringMatter
    {
        [DataMember(Name = "definableTables", EmitDefaultValue = false)]
        public List<RecurringMatterDefinableTable> DefinableTables { get; set; }
        [DataMember(Name = "comments", EmitDefaultValue = false)]
        public string Comments { get; set; }
        /// <summary>
        /// The property is named _File to stay clear of System.IO.File, while its wire name stays
        /// "file".
        /// </summary>
        [DataMember(Name = "file", EmitDefaultValue = false)]
        public RecurringMatterMatterFile _File { get; set; }
        [DataMember(Name = "matterTypeMatterTypeId", EmitDefaultValue = false)]
        public string MatterTypeMatterTypeId { get; set; }
        [DataMember(Name = "deleteCode", EmitDefaultValue = false)]
        public int? DeleteCode { get; set; }
        /// <summary>
        /// A false value is written, since only null counts as the default for this member.
        /// </summary>
        [DataMember(Name = "noFileCreated", EmitDefaultValue = false)]
        public bool? NoFileCreated { get; set; }
        /// <summary>
        /// Card level financial data as there isn&#39;t support for financials at this level
        /// </summary>
        [DataMember(Name = "financial", EmitDefaultValue = false)]
        public RecurringMatterFinancial Financial { get; set; }
        /// <summary>
        /// DataVersion is carried back as an opaque string and should not be parsed.
        /// </summary>
        [DataMember(Name = "dataVersion", EmitDefaultValue = false)]
        public string DataVersion { get; set; }
        [DataMember(Name = "staff", EmitDefaultValue = false)]
        public RecurringMatterStaff Staff { get; set; }
        /// <summary>
        /// Type, State and Status are free strings here, and no values for them are fixed in this
        /// model.
        /// </summary>
        [DataMember(Name = "type", EmitDefaultValue = false)]
        public string Type { get; set; }
        [DataMember(Name = "state", EmitDefaultValue = false)]
        public string State { get; set; }
        /// <summary>
        /// Initially taken from the first file, but made a separate entity as titles have such a strong independent connection to cards rather than just the matter. 
        /// </summary>
        [DataMember(Name = "title", EmitDefaultValue = false)]
        public RecurringMatterTitle Title { get; set; }
        [DataMember(Name = "substitution", EmitDefaultValue = false)]
        public RecurringMatterSubstitution Substitution { get; set; }
        [DataMember(Name = "customDescription", EmitDefaultValue = false)]
        public string CustomDescription { get; set; }
        [DataMember(Name = "autoCustomDescription", EmitDefaultValue = false)]
        public bool? AutoCustomDescription { get; set; }
        [DataMember(Name = "criticalDates", EmitDefaultValue = false)]
        public List<RecurringMatterCriticalDate> CriticalDates { get; set; }
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }
        /// <summary>
        /// Matter description details
        /// </summary>
        [DataMember(Name = "description", EmitDefaultValue = false)]
        public RecurringMatterDescription Description { get; set; }
        /// <summary>
        /// Only the debtor card id is held here, not a nested card object.
        /// </summary>
        [DataMember(Name = "debtorCard", EmitDefaultValue = false)]
        public Guid? DebtorCard { get; set; }
        [DataMember(Name = "pendingPrecedents", EmitDefaultValue = false)]
        public List<RecurringMatterPendingPrecedent> PendingPrecedents { get; set; }
        /// <summary>
        /// PercentageComplete is a double and nothing here limits its range.
        /// </summary>
        [DataMember(Name = "percentageComplete", EmitDefaultValue = false)]
        public double? PercentageComplete { get; set; }
        /// <summary>
        /// Text referrer 
        /// </summary>
        [DataMember(Name = "referrer", EmitDefaultValue = false)]
        public string Referrer { get; set; }
        /// <summary>
        /// An alternate description of the work obtained field stored within the additional details form. When this field is populated, it overrides the value of workObtained shown in the Leap UI
        /// </summary>
        [DataMember(Name = "workObtained", EmitDefaultValue = false)]
        public string WorkObtained { get; set; }
        /// <summary>
        /// Refers to whether it is fixed in this matter only
        /// </summary>
        [DataMember(Name = "invoiceFixed", EmitDefaultValue = false)]
        public bool? InvoiceFixed { get; set; }
        /// <summary>
        /// InvoiceFixedAmount is kept separate from InvoiceFixed, so an amount can be present while
        /// the flag is false or null.
        /// </summary>
        [DataMember(Name = "invoiceFixedAmount", EmitDefaultValue = false)]
        public double? InvoiceFixedAmount { get; set; }
        [DataMember(Name = "filemanStatus", EmitDefaultValue = false)]
        public string FilemanStatus { get; set; }
        [DataMember(Name = "referrerCard", EmitDefaultValue = false)]
        public RecurringMatterReferrerCard ReferrerCard { get; set; }
        /// <summary>
        /// Debtor note set in matter header
        /// </summary>
        [DataMember(Name = "debtorNote", EmitDefaultValue = false)]
        public string DebtorNote { get; set; }
        /// <summary>
        /// Taxfree matter flag
        /// </summary>
        [DataMember(Name = "taxFree", EmitDefaultValue = false)]
        public bool? TaxFree { get; set; }
        /// <summary>
        /// If Acl is null, the acl object is left out of the payload entirely.
        /// </summary>
        [DataMember(Name = "acl", EmitDefaultValue = false)]
        public RecurringMatterACL Acl { get; set; }
        /// <summary>
        /// Null lists are omitted, but empty lists are still written as empty arrays.
        /// </summary>
        [DataMember(Name = "customFields", EmitDefaultValue = false)]
        public List<RecurringMatterCustomField> CustomFields { get; set; }
        /// <summary>
        /// Results are carried as strings keyed by FieldId, whatever the underlying field type.
        /// </summary>
        [DataMember(Name = "calculations", EmitDefaultValue = false)]
        public List<RecurringMatterCalculation> Calculations { get; set; }
    }
}
