/*
 * Holds a roll number and grade as strings; MatterAccountingJson's legalAid member is typed
 * object, not this class.
 */
using System.Runtime.Serialization;
using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class LegalAid
    {
        [DataMember(Name = "rollNumber", EmitDefaultValue = false)]
        public string RollNumber { get; set; }

        [DataMember(Name = "grade", EmitDefaultValue = false)]
        public string Grade { get; set; }
    }
}
