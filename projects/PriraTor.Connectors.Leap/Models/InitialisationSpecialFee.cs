using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary> 
    /// Represents storage for the InitialisationSpecialFee at the server, in terms of properites (and optionally indexes) and constructors(set of property delegates.    <br/> 
    /// 
    /// </summary>
    [DataContract]
    public class InitialisationSpecialFee
    {
        /// <summary> 
        /// Name of the property   
        /// </summary> 
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }


        /// <summary> 
        /// StaffName of the property   
        /// </summary> 
        [DataMember(Name = "StaffName", EmitDefaultValue = false)]
        public string StaffName { get; set; }


        /// <summary> 
        /// Initials of the property   
        /// </summary> 
        [DataMember(Name = "Initials", EmitDefaultValue = false)]
        public string Initials { get; set; }


        /// <summary> 
        /// TaskCode of the property   
        /// </summary> 
        [DataMember(Name = "TaskCode", EmitDefaultValue = false)]
        public string TaskCode { get; set; }


        /// <summary> 
        /// Rate of the property   
        /// </summary> 
        [DataMember(Name = "Rate", EmitDefaultValue = false)]
        public double? Rate { get; set; }


        /// <summary> 
        /// RateId of the property   
        /// </summary> 
        [DataMember(Name = "RateID", EmitDefaultValue = false)]
        public int? RateID { get; set; }


        /// <summary> 
        /// Deleted of the property   
        /// </summary> 
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public int? Deleted { get; set; }


        /// <summary> 
        /// RowVers of the property   
        /// </summary> 
        [DataMember(Name = "RowVers", EmitDefaultValue = false)]
        public long? RowVers { get; set; }


        /// <summary> 
        /// RateType of the property   
        /// </summary> 
        [DataMember(Name = "RateType", EmitDefaultValue = false)]
        public string RateType { get; set; }


        /// <summary> 
        /// SpecialFeeId of the property   
        /// </summary> 
        [DataMember(Name = "SpecialFeeId", EmitDefaultValue = false)]
        public Guid? SpecialFeeId { get; set; }


        /// <summary> 
        /// StaffId of the property   
        /// </summary> 
        [DataMember(Name = "StaffId", EmitDefaultValue = false)]
        public Guid? StaffId { get; set; }



        /// <summary> 
        /// TaskCodeId of the property   
        /// </summary> 
        [DataMember(Name = "TaskCodeId", EmitDefaultValue = false)]
        public Guid? TaskCodeId { get; set; }

        /// <summary> 
        /// SpecialFeeMatterCardId of the property   
        /// </summary> 
        [DataMember(Name = "SpecialFeeMatterCardId", EmitDefaultValue = false)]
        public Guid? SpecialFeeMatterCardId { get; set; }

    }
}
