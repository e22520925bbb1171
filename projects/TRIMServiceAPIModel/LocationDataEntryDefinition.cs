using ServiceStack;


namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Fetches a data entry form definition for a particular type of location.
	/// </summary>
	[Route("/Location/DataEntryFormDefinition", Verbs = "GET")]
	[Api(Description = "Fetch a DataEntryForm for a particular type of location.")]
	public class LocationDataEntryDefinition : ISDKObjectRequest, IReturn<LocationsResponse>
	{
		/// <summary>
		/// Initialize the form in a specific location format.
		/// </summary>
		[ApiAllowableValues("InitializeAsType", typeof(LocationType))]
		[ApiMember(Name = "InitializeAsType", ParameterType = "query", DataType = "string", IsRequired = true, Verb = "GET", Description = "Choose athe type of Location for which to provide a data entry form.")]
		public LocationType InitializeAsType { get;set;}
	}
}
