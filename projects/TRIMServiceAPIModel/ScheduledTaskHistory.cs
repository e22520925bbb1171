/*
 * Request and data contract for updating a history entry of a scheduled task, bound to POST
 * /ScheduledTaskHistory. Four of its five properties are backed by private fields that the getter
 * refreshes through the inherited setPropertyValue with a PropertyIds key, storing the result
 * before returning it. NotesUpdateType is an auto-property outside that path, so it holds only
 * what a caller or the deserializer assigns.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[Route("/ScheduledTaskHistory", Verbs = "POST")]
	[Api(Description = "Update a ScheduledTaskHistory object.", BodyParameter = 0)]

	[DataContract]
	public class ScheduledTaskHistory
		: TrimChildObject
	{
		/// <summary>
		/// ActionDate and DueDate are separate TrimDateTime fields, each read through its own
		/// PropertyIds key.
		/// </summary>
		private TrimDateTime _actionDate;
		private LocationRef _actionedBy;
		private TrimStringProperty _details;
		private TrimDateTime _dueDate;

		/// <summary>
		/// Reports BaseObjectTypes.ScheduledTaskHistory as this object's type through the base
		/// class hook.
		/// </summary>
		protected override BaseObjectTypes getTrimType() 
		{
            return BaseObjectTypes.ScheduledTaskHistory;
		}


		[DataMember(Name = "ScheduledTaskHistoryActionDate")]
		[ApiMember(Name="ScheduledTaskHistoryActionDate", DataType="object", IsRequired=false)]
		public TrimDateTime ActionDate
		{
			get 
			{
				_actionDate = setPropertyValue<TrimDateTime>(_actionDate, PropertyIds.ScheduledTaskHistoryActionDate);
				return _actionDate;
			}
			set { _actionDate = value; }
		}
		

		[DataMember(Name = "ScheduledTaskHistoryActionedBy")]
		[ApiMember(Name="ScheduledTaskHistoryActionedBy", DataType="object", IsRequired=false)]
		public LocationRef ActionedBy
		{
			get 
			{
				_actionedBy = setPropertyValue<LocationRef>(_actionedBy, PropertyIds.ScheduledTaskHistoryActionedBy);
				return _actionedBy;
			}
			set { _actionedBy = value; }
		}

		/// <summary>
		/// Serialized under the unprefixed name NotesUpdateType rather than a
		/// ScheduledTaskHistory-prefixed one, with the NotesUpdateType enum names listed as allowed
		/// values.
		/// </summary>
		[DataMember(Name = "NotesUpdateType")]
		[ApiMember(Name="NotesUpdateType", DataType="string", IsRequired=false)]
		[ApiAllowableValuesAttribute("NotesUpdateType", typeof(NotesUpdateType))]
		public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }

		/// <summary>
		/// Details goes through setPropertyValue like the other backed members; NotesUpdateType
		/// beside it is a separate, plain value.
		/// </summary>
		[DataMember(Name = "ScheduledTaskHistoryDetails")]
		[ApiMember(Name="ScheduledTaskHistoryDetails", DataType="string", IsRequired=false)]
		public TrimStringProperty Details
		{
			get 
			{
				_details = setPropertyValue<TrimStringProperty>(_details, PropertyIds.ScheduledTaskHistoryDetails);
				return _details;
			}
			set { _details = value; }
		}
		

		[DataMember(Name = "ScheduledTaskHistoryDueDate")]
		[ApiMember(Name="ScheduledTaskHistoryDueDate", DataType="object", IsRequired=false)]
		public TrimDateTime DueDate
		{
			get 
			{
				_dueDate = setPropertyValue<TrimDateTime>(_dueDate, PropertyIds.ScheduledTaskHistoryDueDate);
				return _dueDate;
			}
			set { _dueDate = value; }
		}
	}
}
