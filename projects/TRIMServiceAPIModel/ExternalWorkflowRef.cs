/*
 * Exposes an external workflow object with the same pattern as the external link class. Each
 * property wraps a Trim value under a DataMember wire name. Each getter passes its field and a
 * PropertyIds key to setPropertyValue and stores the result back before returning it, while
 * setters write the field directly.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// POCO reflection of the IXVEVO.GARROLOR.SDK.ExternalWorkflowRef object
    /// </summary>
	[DataContract]
	public class ExternalWorkflowRef : TrimMainObjectRef
	{
		/// <summary>
		/// These fields are not DataMember-marked, so only the properties are serialized. Each
		/// field holds the last value that was assigned or returned by the helper.
		/// </summary>
		TrimStringProperty _comments;
		TrimDateTime _dateComplete;
		TrimDateTime _dateDue;
		TrimProperty<bool> _isActive;
		TrimProperty<bool> _isComplete;
		TrimProperty<bool> _isOverdue;
		TrimStringProperty _slipId;
		TrimStringProperty _status;

        /// <summary>
        /// Identifies this reference as BaseObjectTypes.ExternalWorkflow to callers of the
        /// inherited getTrimType hook.
        /// </summary>
        protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.ExternalWorkflow; }

        [DataMember(Name = "ExternalWorkflowComments")]
		[ApiMember(Name="ExternalWorkflowComments", DataType="string", IsRequired=false)]
		public TrimStringProperty Comments
		{
			get
			{
				_comments = setPropertyValue<TrimStringProperty>(_comments, PropertyIds.ExternalWorkflowComments);
				return _comments;
			}
			set { this._comments = value; }
		}

        /// <summary>
        /// Both date wrappers in this class are documented with DataType object and name no verb.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowDateComplete")]
		[ApiMember(Name="ExternalWorkflowDateComplete", DataType="object", IsRequired=false)]
		public TrimDateTime DateComplete
		{
			get
			{
				_dateComplete = setPropertyValue<TrimDateTime>(_dateComplete, PropertyIds.ExternalWorkflowDateComplete);
				return _dateComplete;
			}
			set { this._dateComplete = value; }
		}

        [DataMember(Name = "ExternalWorkflowDateDue")]
		[ApiMember(Name="ExternalWorkflowDateDue", DataType="object", IsRequired=false)]
		public TrimDateTime DateDue
		{
			get
			{
				_dateDue = setPropertyValue<TrimDateTime>(_dateDue, PropertyIds.ExternalWorkflowDateDue);
				return _dateDue;
			}
			set { this._dateDue = value; }
		}

        /// <summary>
        /// IsActive, IsComplete and IsOverdue are the only members here whose ApiMember sets Verb
        /// to GET.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowIsActive")]
		[ApiMember(Name="ExternalWorkflowIsActive", DataType="boolean", IsRequired=false, Verb="GET")]
		public TrimProperty<bool> IsActive
		{
			get
			{
				_isActive = setPropertyValue<TrimProperty<bool>>(_isActive, PropertyIds.ExternalWorkflowIsActive);
				return _isActive;
			}
			set { this._isActive = value; }
		}

        [DataMember(Name = "ExternalWorkflowIsComplete")]
		[ApiMember(Name="ExternalWorkflowIsComplete", DataType="boolean", IsRequired=false, Verb="GET")]
		public TrimProperty<bool> IsComplete
		{
			get
			{
				_isComplete = setPropertyValue<TrimProperty<bool>>(_isComplete, PropertyIds.ExternalWorkflowIsComplete);
				return _isComplete;
			}
			set { this._isComplete = value; }
		}

        [DataMember(Name = "ExternalWorkflowIsOverdue")]
		[ApiMember(Name="ExternalWorkflowIsOverdue", DataType="boolean", IsRequired=false, Verb="GET")]
		public TrimProperty<bool> IsOverdue
		{
			get
			{
				_isOverdue = setPropertyValue<TrimProperty<bool>>(_isOverdue, PropertyIds.ExternalWorkflowIsOverdue);
				return _isOverdue;
			}
			set { this._isOverdue = value; }
		}

        /// <summary>
        /// SlipId is the only member in this class whose ApiMember sets IsRequired to true.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowSlipId")]
		[ApiMember(Name="ExternalWorkflowSlipId", DataType="string", IsRequired=true)]
		public TrimStringProperty SlipId
		{
			get
			{
				_slipId = setPropertyValue<TrimStringProperty>(_slipId, PropertyIds.ExternalWorkflowSlipId);
				return _slipId;
			}
			set { this._slipId = value; }
		}

        [DataMember(Name = "ExternalWorkflowStatus")]
		[ApiMember(Name="ExternalWorkflowStatus", DataType="string", IsRequired=false)]
		public TrimStringProperty Status
		{
			get
			{
				// The assignment back to the field keeps this getter consistent with the others:
				// the helper's return value becomes the stored status.
				_status = setPropertyValue<TrimStringProperty>(_status, PropertyIds.ExternalWorkflowStatus);
				return _status;
			}
			set { this._status = value; }
		}

	}
}
