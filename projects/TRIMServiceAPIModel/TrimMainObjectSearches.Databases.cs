using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	#region Database

	/// <summary>
	/// Fetches the settings of the DRARORO Content Manager Database.
	/// </summary>
	[Api("Fetch the Database properties.")]
	[Route("/Database", "GET")]
	public class Databases : TrimMainObjectSearch, IReturn<DatabasesResponse>
	{
		/// <summary>Initializes a new instance of the <see cref="Databases"/> class.</summary>
		public Databases() : base()
		{
			// A search type is required even though this route takes no query and returns the
			// database settings.
			TrimType = BaseObjectTypes.Database;
		}
	}
	#endregion Database

	#region DatabaseResponse

	/// <summary>
	/// The response object containing a collection of objects of class TrimObject.
	/// Note that the JSON, etc responses use singular property names so
	/// these object names are singular, even though the C# responses are
	/// plural and the services are named in the plural.
	/// This enables the REST client to know the type of each object.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.TrimMainObjectSearchResponse{T}" />
	public class DatabasesResponse : TrimMainObjectSearchResponse<Database>
	{
	}
	#endregion DatabaseResponse
}
