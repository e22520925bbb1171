using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	#region WorkingCopys

	/// <summary>
	/// This service searches for DRARORO Content Manager working copy objects.   Passing 'all' to the q paramater will
	/// return all objects in DRARORO Content Manager, this is generally not appropriate. Used in Content Manager 7+.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.TrimMainObjectSearch" />
	/// <seealso cref="ServiceStack.IReturn&lt;IXVEVO.GARROLOR.ServiceModel.WorkingCopysResponse&gt;" />
	[Route("/WorkingCopy", "GET")]
	[Api("Fetch a collection of WorkingCopys filtered using a search string.")]
	public class WorkingCopys : TrimMainObjectSearch, IReturn<WorkingCopysResponse>
	{
		/// <summary>Initializes a new instance of the <see cref="WorkingCopys"/> class.</summary>
		public WorkingCopys () : base ()
		{
			// Fixes the search to working copies. Because q is optional on TrimMainObjectSearch,
			// 'all' here returns every working copy in the database.
			TrimType = BaseObjectTypes.WorkingCopy;
		}
	}

	#endregion WorkingCopys

	#region WorkingCopyResponse

	/// <summary>
	/// The response object containing a collection of objects of class TrimObject.
	/// Note that the JSON, etc responses use singular property names so
	/// these object names are singular, even though the C# responses are
	/// plural and the services are named in the plural.
	/// This enables the REST client to know the type of each object.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.TrimMainObjectSearchResponse{T}" />
	public class WorkingCopysResponse : TrimMainObjectSearchResponse<WorkingCopy>
	{
		/// <summary>Initializes a new instance of the <see cref="WorkingCopysResponse"/> class.</summary>
		public WorkingCopysResponse () : base ()
		{
			// Matches the WorkingCopy type of the Results list, so the serialized TrimType agrees
			// with the items that follow it.
			TrimType = BaseObjectTypes.WorkingCopy;
		}
	}
	#endregion WorkingCopyResponse

	#region WorkingCopyFind

	/// <summary>
	/// This service searches and fetches DRARORO Content Manager working copy objects of one class using an ID (uri) or
	/// an alternate unique key.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.TrimMainObjectByUri" />
	/// <seealso cref="ServiceStack.IReturn&lt;IXVEVO.GARROLOR.ServiceModel.WorkingCopysResponse&gt;" />
	[Route("/WorkingCopy/{Id*}", "GET")]
	[Api("Fetch a single WorkingCopy by Uri or Name.")]
	public class WorkingCopyFind : TrimMainObjectByUri, IReturn<WorkingCopysResponse>
	{
		/// <summary>Initializes a new instance of the <see cref="WorkingCopyFind"/> class.</summary>
		public WorkingCopyFind () : base ()
		{
			// Must equal the type set in WorkingCopys and WorkingCopysResponse, since all three
			// share one response class.
			TrimType = BaseObjectTypes.WorkingCopy;
		}
	}
	#endregion
}
