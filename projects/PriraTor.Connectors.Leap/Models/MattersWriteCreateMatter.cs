/*
 * Request body for creating a matter, built by the caller and written out under the camelCase
 * names set on each DataMember. Each member is a reference or Nullable<T> with EmitDefaultValue
 * off, so anything left null never reaches the payload, while a Nullable<bool> false or
 * Nullable<double> 0 is still sent because only null is their default. Nested write models cover
 * financials, title, substitution, staff, referrer, acl and archive, and the keys mirror
 * MattersReadMatter except for the absent matterId.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersWriteCreateMatter
    {
        #region Nullable Properties

        [DataMember(Name = "definableTables", EmitDefaultValue = false)]
        public List<MattersWriteDefinableTable> DefinableTables { get; set; }
        [DataMember(Name = "cards", EmitDefaultValue = false)]
        public List<MattersWriteCard> Cards { get; set; }
        /// <summary>
        /// A string id of the same form as MatterTypeDetail.MatterTypeId.
        /// </summary>
        [DataMember(Name = "matterTypeId", EmitDefaultValue = false)]
        public string MatterTypeId { get; set; }
        [DataMember(Name = "deleted", EmitDefaultValue = false)]
        public Nullable<bool> Deleted { get; set; }
        [DataMember(Name = "noFileCreated", EmitDefaultValue = false)]
        public Nullable<bool> NoFileCreated { get; set; }
        [DataMember(Name = "financial", EmitDefaultValue = false)]
        public MattersWriteFinancial Financial { get; set; }
        [DataMember(Name = "state", EmitDefaultValue = false)]
        public string State { get; set; }
        [DataMember(Name = "title", EmitDefaultValue = false)]
        public MattersWriteTitle Title { get; set; }
        [DataMember(Name = "substitution", EmitDefaultValue = false)]
        public MattersWriteSubstitution Substitution { get; set; }
        [DataMember(Name = "customDescription", EmitDefaultValue = false)]
        public string CustomDescription { get; set; }
        [DataMember(Name = "criticalDates", EmitDefaultValue = false)]
        public List<MattersWriteCriticalDate> CriticalDates { get; set; }
        /// <summary>
        /// _File serializes under the key file.
        /// </summary>
        [DataMember(Name = "file", EmitDefaultValue = false)]
        public MattersWriteFile _File { get; set; }
        [DataMember(Name = "staff", EmitDefaultValue = false)]
        public MattersWriteStaff Staff { get; set; }
        [DataMember(Name = "invoiceFixed", EmitDefaultValue = false)]
        public Nullable<bool> InvoiceFixed { get; set; }
        /// <summary>
        /// Example: setting 0 sends invoiceFixedAmount with value 0, while leaving it null omits
        /// the key entirely.
        /// </summary>
        [DataMember(Name = "invoiceFixedAmount", EmitDefaultValue = false)]
        public Nullable<double> InvoiceFixedAmount { get; set; }
        [DataMember(Name = "referrerCard", EmitDefaultValue = false)]
        public MattersWriteReferrerCard ReferrerCard { get; set; }
        [DataMember(Name = "taxFree", EmitDefaultValue = false)]
        public Nullable<bool> TaxFree { get; set; }
        [DataMember(Name = "acl", EmitDefaultValue = false)]
        public MattersWriteAcl Acl { get; set; }
        [DataMember(Name = "archive", EmitDefaultValue = false)]
        public MattersWriteArchive Archive { get; set; }

        #endregion
    }
}
