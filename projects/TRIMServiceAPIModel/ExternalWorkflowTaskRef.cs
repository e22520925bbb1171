/*
 * Exposes an external workflow task as five wrapper-typed, DataMember-named properties. Each
 * getter passes its field and a PropertyIds key to setPropertyValue and stores the result back,
 * while setters assign the field directly.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// POCO reflection of the IXVEVO.GARROLOR.SDK.ExternalWorkflowTaskRef object
    /// </summary>
	[DataContract]
	public class ExternalWorkflowTaskRef : TrimMainObjectRef
	{
		TrimDateTime _dateDue;
		TrimStringProperty _description;
		TrimProperty<bool> _isOverdue;
		TrimStringProperty _taskId;
		TrimStringProperty _taskName;

        /// <summary>
        /// Identifies this reference as BaseObjectTypes.ExternalWorkflowTask to callers of the
        /// inherited getTrimType hook.
        /// </summary>
        protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.ExternalWorkflowTask; }

        /// <summary>
        /// DateDue is required in the ApiMember metadata, along with TaskId and TaskName;
        /// Description and IsOverdue are optional.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTaskDateDue")]
		[ApiMember(Name="ExternalWorkflowTaskDateDue", DataType="object", IsRequired=true)]
		public TrimDateTime DateDue
		{
			get
			{
				_dateDue = setPropertyValue<TrimDateTime>(_dateDue, PropertyIds.ExternalWorkflowTaskDateDue);
				return _dateDue;
			}
			set { this._dateDue = value; }
		}

        /// <summary>
        /// Description and IsOverdue are the only members in this class whose ApiMember sets Verb
        /// to GET.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTaskDescription")]
		[ApiMember(Name="ExternalWorkflowTaskDescription", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty Description
		{
			get
			{
				_description = setPropertyValue<TrimStringProperty>(_description, PropertyIds.ExternalWorkflowTaskDescription);
				return _description;
			}
			set { this._description = value; }
		}

        [DataMember(Name = "ExternalWorkflowTaskIsOverdue")]
		[ApiMember(Name="ExternalWorkflowTaskIsOverdue", DataType="boolean", IsRequired=false, Verb="GET")]
		public TrimProperty<bool> IsOverdue
		{
			get
			{
				_isOverdue = setPropertyValue<TrimProperty<bool>>(_isOverdue, PropertyIds.ExternalWorkflowTaskIsOverdue);
				return _isOverdue;
			}
			set { this._isOverdue = value; }
		}

        [DataMember(Name = "ExternalWorkflowTaskTaskId")]
		[ApiMember(Name="ExternalWorkflowTaskTaskId", DataType="string", IsRequired=true)]
		public TrimStringProperty TaskId
		{
			get
			{
				_taskId = setPropertyValue<TrimStringProperty>(_taskId, PropertyIds.ExternalWorkflowTaskTaskId);
				return _taskId;
			}
			set { this._taskId = value; }
		}

        [DataMember(Name = "ExternalWorkflowTaskTaskName")]
		[ApiMember(Name="ExternalWorkflowTaskTaskName", DataType="string", IsRequired=true)]
		public TrimStringProperty TaskName
		{
			get
			{
				// The helper's return value replaces the stored task name, as in every getter in
				// this class.
				_taskName = setPropertyValue<TrimStringProperty>(_taskName, PropertyIds.ExternalWorkflowTaskTaskName);
				return _taskName;
			}
			set { this._taskName = value; }
		}

	}
}
