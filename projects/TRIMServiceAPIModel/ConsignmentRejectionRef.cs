/*
 * Exposes a consignment rejection's values as serializable service properties over
 * TrimMainObjectRef. Each getter passes its backing field and a ConsignmentRejection PropertyIds
 * constant to setPropertyValue, keeps the result in the field and returns it. Each setter stores
 * the value directly. getTrimType supplies BaseObjectTypes.ConsignmentRejection to match those
 * ids.
 */
using ServiceStack;
using System;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// DataContract limits serialization to the DataMember properties, so the private fields are
    /// only reached through the getters and setters.
    /// </summary>
    [DataContract]
    public class ConsignmentRejectionRef : TrimMainObjectRef
    {
        /// <summary>
        /// Each field is reassigned by its property's getter on every read, so it is not a passive
        /// cache of the setter's value.
        /// </summary>
        TrimStringProperty _description;
        TrimProperty<Boolean> _isConfirmed;
        TrimDateTime _recDateClosed;
        TrimDateTime _recDateLastUpdated;
        TrimStringProperty _recTitle;
        TrimDateTime _rejectedOn;
        TrimStringProperty _rejectReason;

        /// <summary>
        /// Returns the type whose PropertyIds family every getter below uses; the two must stay
        /// aligned.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ConsignmentRejection;
        }

        [DataMember(Name = "ConsignmentRejectionDescription")]
        [ApiMember(Name = "ConsignmentRejectionDescription", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Description { get { _description = this.setPropertyValue(_description, PropertyIds.ConsignmentRejectionDescription); return _description; } set { _description = value; } }

        [DataMember(Name = "ConsignmentRejectionIsConfirmed")]
        [ApiMember(Name = "ConsignmentRejectionIsConfirmed", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<Boolean> IsConfirmed { get { _isConfirmed = this.setPropertyValue(_isConfirmed, PropertyIds.ConsignmentRejectionIsConfirmed); return _isConfirmed; } set { _isConfirmed = value; } }

        /// <summary>
        /// Date members use the TrimDateTime wrapper and so are documented with DataType object.
        /// </summary>
        [DataMember(Name = "ConsignmentRejectionRecDateClosed")]
        [ApiMember(Name = "ConsignmentRejectionRecDateClosed", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime RecDateClosed { get { _recDateClosed = this.setPropertyValue(_recDateClosed, PropertyIds.ConsignmentRejectionRecDateClosed); return _recDateClosed; } set { _recDateClosed = value; } }

        [DataMember(Name = "ConsignmentRejectionRecDateLastUpdated")]
        [ApiMember(Name = "ConsignmentRejectionRecDateLastUpdated", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime RecDateLastUpdated { get { _recDateLastUpdated = this.setPropertyValue(_recDateLastUpdated, PropertyIds.ConsignmentRejectionRecDateLastUpdated); return _recDateLastUpdated; } set { _recDateLastUpdated = value; } }

        /// <summary>
        /// A string value goes through the same getter pattern as the dates and flags.
        /// </summary>
        [DataMember(Name = "ConsignmentRejectionRecTitle")]
        [ApiMember(Name = "ConsignmentRejectionRecTitle", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty RecTitle { get { _recTitle = this.setPropertyValue(_recTitle, PropertyIds.ConsignmentRejectionRecTitle); return _recTitle; } set { _recTitle = value; } }

        [DataMember(Name = "ConsignmentRejectionRejectedOn")]
        [ApiMember(Name = "ConsignmentRejectionRejectedOn", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime RejectedOn { get { _rejectedOn = this.setPropertyValue(_rejectedOn, PropertyIds.ConsignmentRejectionRejectedOn); return _rejectedOn; } set { _rejectedOn = value; } }

        /// <summary>
        /// This is the class's only member marked IsRequired and its only one without a GET Verb.
        /// That makes it the one value the documentation expects a caller to supply, rather than
        /// only read.
        /// </summary>
        [DataMember(Name = "ConsignmentRejectionRejectReason")]
        [ApiMember(Name = "ConsignmentRejectionRejectReason", DataType = "string", IsRequired = true)]
        public TrimStringProperty RejectReason { get { _rejectReason = this.setPropertyValue(_rejectReason, PropertyIds.ConsignmentRejectionRejectReason); return _rejectReason; } set { _rejectReason = value; } }

    }
}
