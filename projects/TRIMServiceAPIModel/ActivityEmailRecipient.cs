/*
 * Request and data contract for updating an email recipient entry of an activity, bound to POST
 * /ActivityEmailRecipient. Its two getters pass the backing field and a PropertyIds key to the
 * inherited setPropertyValue and keep the result in the field before returning it; setters only
 * store the value.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[Route("/ActivityEmailRecipient", Verbs = "POST")]
	[Api(Description = "Update a ActivityEmailRecipient object.", BodyParameter = 0)]

	[DataContract]
	public class ActivityEmailRecipient
		: TrimChildObject
	{
		private LocationRef _ccTo;
		private TrimStringProperty _messageTypes;

		protected override BaseObjectTypes getTrimType() 
		{
            return BaseObjectTypes.ActivityEmailRecipient;
		}


		/// <summary>
		/// CcTo is marked required in the API metadata, while MessageTypes is optional.
		/// </summary>
		[DataMember(Name = "ActivityEmailRecipientCcTo")]
		[ApiMember(Name="ActivityEmailRecipientCcTo", DataType="object", IsRequired=true, Verb="GET")]
		public LocationRef CcTo
		{
			get 
			{
				_ccTo = setPropertyValue<LocationRef>(_ccTo, PropertyIds.ActivityEmailRecipientCcTo);
				return _ccTo;
			}
			set { _ccTo = value; }
		}
		

		[DataMember(Name = "ActivityEmailRecipientMessageTypes")]
		[ApiMember(Name="ActivityEmailRecipientMessageTypes", DataType="string", IsRequired=false)]
		public TrimStringProperty MessageTypes
		{
			get 
			{
				_messageTypes = setPropertyValue<TrimStringProperty>(_messageTypes, PropertyIds.ActivityEmailRecipientMessageTypes);
				return _messageTypes;
			}
			set { _messageTypes = value; }
		}
	}
}
