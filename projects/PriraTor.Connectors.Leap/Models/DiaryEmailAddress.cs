using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Identifies a task assignee or owner. It can be given by address, by name, or by StaffId,
    /// which can stand in for the other two.
    /// </summary>
    [DataContract]
    public class DiaryEmailAddress
    { 
        /// <summary>
        /// Email Address
        /// </summary>
        [DataMember(Name="address", EmitDefaultValue=false)]
        public string Address { get; set; }
        /// <summary>
        /// Name Of Staff (only works for the to field)
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }
        /// <summary>
        /// Staff Id of the staff the task is for - can be used instead of Name or Address fields
        /// </summary>
        [DataMember(Name="staffId", EmitDefaultValue=false)]
        public string StaffId { get; set; }
    }
}
