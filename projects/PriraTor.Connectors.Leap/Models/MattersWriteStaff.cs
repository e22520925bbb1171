/*
 * Staff roles for a matter write, keyed credit, responsible, acting and assisting, with null roles
 * omitted.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersWriteStaff
    {
        #region Nullable Properties

        [DataMember(Name = "credit", EmitDefaultValue = false)]
        public MattersWriteStaffDetails Credit { get; set; }
        /// <summary>
        /// Responsible uses MandatoryStaffDetails, a different type from the other three roles and
        /// from MattersReadStaff.Responsible.
        /// </summary>
        [DataMember(Name = "responsible", EmitDefaultValue = false)]
        public MandatoryStaffDetails Responsible { get; set; }
        [DataMember(Name = "acting", EmitDefaultValue = false)]
        public MattersWriteStaffDetails Acting { get; set; }
        [DataMember(Name = "assisting", EmitDefaultValue = false)]
        public MattersWriteStaffDetails Assisting { get; set; }

        #endregion
    }
}
