using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract()]
    public partial class DiaryAppointmentResponseObject
    {
        /// <summary>
        /// Id is int? here, whereas DiaryAppointmentRequest uses a string id.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public int? Id { get; set; }

        [DataMember(Name = "failedAttendees", EmitDefaultValue = false)]
        public List<string> FailedAttendees { get; set; }

        [DataMember(Name = "failedAttachments", EmitDefaultValue = false)]
        public List<string> FailedAttachments { get; set; }

        [DataMember(Name = "affectedTodos", EmitDefaultValue = false)]
        public List<int?> AffectedTodos { get; set; }
    }
}
