/*
 * Carries one power or estates register transaction as a data contract whose wire names match the
 * property names. Every member is nullable and marked EmitDefaultValue = false, so only unset
 * (null) members are left out of the serialized output. A value that is set, even false or zero,
 * is still written.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class PowerEstatesRegisterTransaction
    {
        /// <summary>
        /// Nullable, so a transaction can be built and serialized with no id at all; nothing in
        /// this type assigns one.
        /// </summary>
        [DataMember(Name = "TransactionId", EmitDefaultValue = false)]
        public Guid? TransactionId { get; set; }
        [DataMember(Name = "MatterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }
        [DataMember(Name = "DonorDeceasedAddress", EmitDefaultValue = false)]
        public string DonorDeceasedAddress { get; set; }
        /// <summary>
        /// The three dates are independent nullable values, and this type neither checks nor orders
        /// them against each other.
        /// </summary>
        [DataMember(Name = "DateOfDeath", EmitDefaultValue = false)]
        public DateTime? DateOfDeath { get; set; }
        [DataMember(Name = "DateOfPowerDocument", EmitDefaultValue = false)]
        public DateTime? DateOfPowerDocument { get; set; }
        [DataMember(Name = "DateOfCommencementPower", EmitDefaultValue = false)]
        public DateTime? DateOfCommencementPower { get; set; }
        [DataMember(Name = "AssociateAssignedPowerId", EmitDefaultValue = false)]
        public Guid? AssociateAssignedPowerId { get; set; }
        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public string Memo { get; set; }
        /// <summary>
        /// Because this is bool? rather than bool, false is kept apart from unset: false is
        /// serialized, while null is omitted.
        /// </summary>
        [DataMember(Name = "DateOfPowerDocumentIsTrust", EmitDefaultValue = false)]
        public bool? DateOfPowerDocumentIsTrust { get; set; }
        [DataMember(Name = "DateOfCommencementPowerIsCurrent", EmitDefaultValue = false)]
        public bool? DateOfCommencementPowerIsCurrent { get; set; }
        [DataMember(Name = "DocumentRegisterId", EmitDefaultValue = false)]
        public Guid? DocumentRegisterId { get; set; }
    }
}
