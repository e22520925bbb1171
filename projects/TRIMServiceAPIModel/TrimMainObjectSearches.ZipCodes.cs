using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	#region ZipCodes

	/// <summary>
	/// This service searches for DRARORO Content Manager zip code objects.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.TrimMainObjectSearch" />
	/// <seealso cref="ServiceStack.IReturn&lt;IXVEVO.GARROLOR.ServiceModel.ZipCodesResponse&gt;" />
	[Route("/ZipCode", "GET")]
	[Api("Fetch a collection of ZipCodes filtered using a search string.")]
	public class ZipCodes : TrimMainObjectSearch, IReturn<ZipCodesResponse>
	{
		/// <summary>Initializes a new instance of the <see cref="ZipCodes"/> class.</summary>
		public ZipCodes () : base ()
		{
			// Fixes the search to zip code objects; the q string is then read against that type
			// only.
			TrimType = BaseObjectTypes.ZipCode;
		}
	}

	#endregion ZipCodes

	#region ZipCodeResponse

	/// <summary>
	/// The response object containing a collection of objects of class TrimObject.
	/// Note that the JSON, etc responses use singular property names so
	/// these object names are singular, even though the C# responses are
	/// plural and the services are named in the plural.
	/// This enables the REST client to know the type of each object.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.TrimMainObjectSearchResponse{T}" />
	public class ZipCodesResponse : TrimMainObjectSearchResponse<ZipCode>
	{
		/// <summary>Initializes a new instance of the <see cref="ZipCodesResponse"/> class.</summary>
		public ZipCodesResponse () : base ()
		{
			// Keeps the serialized TrimType in step with the ZipCode items in Results.
			TrimType = BaseObjectTypes.ZipCode;
		}
	}
	#endregion ZipCodeResponse

	#region ZipCodeFind

	/// <summary>
	/// This service searches and fetches DRARORO Content Manager zip code objects of one class using an ID (uri) or
	/// an alternate unique key.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.TrimMainObjectByUri" />
	/// <seealso cref="ServiceStack.IReturn&lt;IXVEVO.GARROLOR.ServiceModel.ZipCodesResponse&gt;" />
	[Route("/ZipCode/{Id*}", "GET")]
	[Api("Fetch a single ZipCode by Uri or Name.")]
	public class ZipCodeFind : TrimMainObjectByUri, IReturn<ZipCodesResponse>
	{
		/// <summary>Initializes a new instance of the <see cref="ZipCodeFind"/> class.</summary>
		public ZipCodeFind () : base ()
		{
			// Must equal the type used by ZipCodes and ZipCodesResponse, which this request also
			// returns.
			TrimType = BaseObjectTypes.ZipCode;
		}
	}
	#endregion
}
