/*
 * Groups four staff roles on a matter, credit, responsible, acting and assisting, each with the
 * same MattersReadStaffDetails shape; an absent role stays null.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MattersReadStaff
    {
        #region Nullable Properties

        [DataMember(Name = "credit", EmitDefaultValue = false)]
        public MattersReadStaffDetails Credit { get; set; }
        
        /// <summary>
        /// Unlike MattersWriteStaff, responsible here uses the same details type as the other
        /// roles.
        /// </summary>
        [DataMember(Name = "responsible", EmitDefaultValue = false)]
        public MattersReadStaffDetails Responsible { get; set; }
        
        [DataMember(Name = "acting", EmitDefaultValue = false)]
        public MattersReadStaffDetails Acting { get; set; }
        
        [DataMember(Name = "assisting", EmitDefaultValue = false)]
        public MattersReadStaffDetails Assisting { get; set; }
        
        #endregion
    }
}
