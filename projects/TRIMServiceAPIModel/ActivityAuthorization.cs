/*
 * Request and data contract for updating an authorization attached to an activity, bound to POST
 * /ActivityAuthorization. Both properties are backed by private fields: reading one passes the
 * field and its PropertyIds key to the inherited setPropertyValue, stores the returned value back
 * in the field and returns it, while assigning only stores the value.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[Route("/ActivityAuthorization", Verbs = "POST")]
	[Api(Description = "Update a ActivityAuthorization object.", BodyParameter = 0)]

	[DataContract]
	public class ActivityAuthorization
		: TrimChildObject
	{
		private LocationRef _authorizedBy;
		private TrimDateTime _authorizedOn;

		/// <summary>
		/// Reports BaseObjectTypes.ActivityAuthorization as this object's type through the base
		/// class hook.
		/// </summary>
		protected override BaseObjectTypes getTrimType() 
		{
            return BaseObjectTypes.ActivityAuthorization;
		}


		/// <summary>
		/// AuthorizedBy is marked required in the API metadata, while AuthorizedOn is optional.
		/// </summary>
		[DataMember(Name = "ActivityAuthorizationAuthorizedBy")]
		[ApiMember(Name="ActivityAuthorizationAuthorizedBy", DataType="object", IsRequired=true, Verb="GET")]
		public LocationRef AuthorizedBy
		{
			get 
			{
				_authorizedBy = setPropertyValue<LocationRef>(_authorizedBy, PropertyIds.ActivityAuthorizationAuthorizedBy);
				return _authorizedBy;
			}
			set { _authorizedBy = value; }
		}
		

		[DataMember(Name = "ActivityAuthorizationAuthorizedOn")]
		[ApiMember(Name="ActivityAuthorizationAuthorizedOn", DataType="object", IsRequired=false, Verb="GET")]
		public TrimDateTime AuthorizedOn
		{
			get 
			{
				_authorizedOn = setPropertyValue<TrimDateTime>(_authorizedOn, PropertyIds.ActivityAuthorizationAuthorizedOn);
				return _authorizedOn;
			}
			set { _authorizedOn = value; }
		}
	}
}
