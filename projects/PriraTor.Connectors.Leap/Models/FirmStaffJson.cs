using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Staff listing for one firm. The key here is "isTestFirm" without the leading underscores
    /// that FirmDetailsJson uses, so each shape needs its own exact name. A nullable bool keeps an
    /// explicit false in the output.
    /// </summary>
    [DataContract]
    public class FirmStaffJson
    {
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets FirmId
        /// </summary>
        [DataMember(Name = "firmId", EmitDefaultValue = false)]
        public string FirmId { get; set; }

        /// <summary>
        /// Gets or Sets IsTestFirm
        /// </summary>
        [DataMember(Name = "isTestFirm", EmitDefaultValue = false)]
        public bool? IsTestFirm { get; set; }

        /// <summary>
        /// Gets or Sets StaffList
        /// </summary>
        [DataMember(Name = "staffList", EmitDefaultValue = false)]
        public List<Staff> StaffList { get; set; }
    }
}
