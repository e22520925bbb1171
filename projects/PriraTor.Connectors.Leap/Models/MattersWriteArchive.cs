/*
 * Archive details sent when writing a matter: a flag, archive number, box number, who archived it
 * and two dates, with null members omitted from the payload.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersWriteArchive
    {
        #region Nullable Properties

        [DataMember(Name = "isArchived", EmitDefaultValue = false)]
        public Nullable<bool> IsArchived { get; set; }
        [DataMember(Name = "archiveNumber", EmitDefaultValue = false)]
        public string ArchiveNumber { get; set; }
        /// <summary>
        /// The date's text format comes from the serializer in use; this class sets none.
        /// </summary>
        [DataMember(Name = "archiveDate", EmitDefaultValue = false)]
        public Nullable<DateTime> ArchiveDate { get; set; }
        [DataMember(Name = "boxNumber", EmitDefaultValue = false)]
        public string BoxNumber { get; set; }
        /// <summary>
        /// ArchivedBy is a free string, unlike the staff references on matters, which are Guids.
        /// </summary>
        [DataMember(Name = "archivedBy", EmitDefaultValue = false)]
        public string ArchivedBy { get; set; }
        [DataMember(Name = "dateOfDestruction", EmitDefaultValue = false)]
        public Nullable<DateTime> DateOfDestruction { get; set; }

        #endregion
    }
}
