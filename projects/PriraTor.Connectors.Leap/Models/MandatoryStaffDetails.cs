using System;
using System.Runtime.Serialization;
using PriraTor.Connectors.Leap.Models;

/// <summary>
/// This class define all the mandatory attributes of staff object.
/// </summary>
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MandatoryStaffDetails
    {
        [DataMember(Name = "staffId", EmitDefaultValue = false)]
        public Guid? StaffId { get; set; }

        /// <summary>
        /// Access is bool?, so false is sent explicitly while null leaves the key out.
        /// </summary>
        [DataMember(Name = "access", EmitDefaultValue = false)]
        public bool? Access { get; set; }
    }
}
