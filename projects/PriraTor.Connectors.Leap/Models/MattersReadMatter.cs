/*
 * Read-side model of one matter as the API returns it, filled by DataContract mapping of camelCase
 * keys onto these properties. Every member is a reference or Nullable<T>, so a key absent from the
 * payload leaves null rather than zero or false, and callers can tell an unsent value from a real
 * one. Nested parts such as staff, title, substitution and referrer card are their own read
 * models, and the keys mirror MattersWriteCreateMatter except that only this type carries
 * matterId.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersReadMatter
    {
        #region Nullable Properties

        /// <summary>
        /// matterId exists only on this read shape; MattersWriteCreateMatter has no such key.
        /// </summary>
        [DataMember(Name = "matterId", EmitDefaultValue = false)]
        public Nullable<Guid> MatterId { get; set; }
        
        [DataMember(Name = "definableTables", EmitDefaultValue = false)]
        public List<MattersReadDefinableTable> DefinableTables { get; set; }
        
        [DataMember(Name = "cards", EmitDefaultValue = false)]
        public List<MattersReadCard> Cards { get; set; }
        
        [DataMember(Name = "matterTypeId", EmitDefaultValue = false)]
        public string MatterTypeId { get; set; }
        
        /// <summary>
        /// EmitDefaultValue=false drops only null for a Nullable&lt;bool&gt;, so an explicit false
        /// is still written if this object is serialized again.
        /// </summary>
        [DataMember(Name = "deleted", EmitDefaultValue = false)]
        public Nullable<bool> Deleted { get; set; }
        
        [DataMember(Name = "noFileCreated", EmitDefaultValue = false)]
        public Nullable<bool> NoFileCreated { get; set; }
        
        [DataMember(Name = "financial", EmitDefaultValue = false)]
        public MattersReadFinancial Financial { get; set; }
        
        [DataMember(Name = "state", EmitDefaultValue = false)]
        public string State { get; set; }
        
        [DataMember(Name = "title", EmitDefaultValue = false)]
        public MattersReadTitle Title { get; set; }
        
        [DataMember(Name = "substitution", EmitDefaultValue = false)]
        public MattersReadSubstitution Substitution { get; set; }
        
        [DataMember(Name = "customDescription", EmitDefaultValue = false)]
        public string CustomDescription { get; set; }
        
        [DataMember(Name = "criticalDates", EmitDefaultValue = false)]
        public List<MattersReadCriticalDate> CriticalDates { get; set; }
        
        /// <summary>
        /// The C# name is _File but the DataMember Name keeps the wire key as file.
        /// </summary>
        [DataMember(Name = "file", EmitDefaultValue = false)]
        public MattersReadFile _File { get; set; }
        
        [DataMember(Name = "staff", EmitDefaultValue = false)]
        public MattersReadStaff Staff { get; set; }
        
        [DataMember(Name = "invoiceFixed", EmitDefaultValue = false)]
        public Nullable<bool> InvoiceFixed { get; set; }
        
        /// <summary>
        /// Held as a double, so a fractional amount such as 1500.5 passes through without being cut
        /// to a whole number.
        /// </summary>
        [DataMember(Name = "invoiceFixedAmount", EmitDefaultValue = false)]
        public Nullable<double> InvoiceFixedAmount { get; set; }
        
        [DataMember(Name = "referrerCard", EmitDefaultValue = false)]
        public MattersReadReferrerCard ReferrerCard { get; set; }
        
        [DataMember(Name = "taxFree", EmitDefaultValue = false)]
        public Nullable<bool> TaxFree { get; set; }
        
        [DataMember(Name = "acl", EmitDefaultValue = false)]
        public MattersReadAcl Acl { get; set; }
        
        [DataMember(Name = "archive", EmitDefaultValue = false)]
        public MattersReadArchive Archive { get; set; }
        
        #endregion
    }
}
