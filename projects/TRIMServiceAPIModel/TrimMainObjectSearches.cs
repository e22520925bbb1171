using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// The response object containing a collection of objects of class TrimObject.
	/// Note that the JSON, etc responses use singular property names so
	/// these object names are singular, even though the C# responses are
	/// plural and the services are named in the plural.
	/// This enables the REST client to know the type of each object.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.TrimMainObjectSearchResponse{T}" />
	public class WorkflowTemplatesResponse : TrimMainObjectSearchResponse<WorkflowTemplate>
	{
		/// <summary>Initializes a new instance of the <see cref="WorkflowTemplatesResponse"/> class.</summary>
		public WorkflowTemplatesResponse () : base ()
		{
			// Tags the response with the object type its Results hold, so a client reading the
			// serialized TrimType knows which class each item is without inspecting the items.
			TrimType = BaseObjectTypes.WorkflowTemplate;
		}
	}

	#region WorkflowTemplateFind

	/// <summary>
	/// This service searches and fetches DRARORO Content Manager workflow template objects of one class using an ID (uri) or
	/// an alternate unique key.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.TrimMainObjectByUri" />
	/// <seealso cref="ServiceStack.IReturn&lt;IXVEVO.GARROLOR.ServiceModel.WorkflowTemplatesResponse&gt;" />
	[Route("/WorkflowTemplate/{Id*}", "GET")]
	[Api("Fetch a single WorkflowTemplate by Uri or Name.")]
	public class WorkflowTemplateFind : TrimMainObjectByUri, IReturn<WorkflowTemplatesResponse>
	{
		/// <summary>Initializes a new instance of the <see cref="WorkflowTemplateFind"/> class.</summary>
		public WorkflowTemplateFind () : base ()
		{
			// The find request and its response, WorkflowTemplatesResponse, must carry the same
			// type; change both together.
			TrimType = BaseObjectTypes.WorkflowTemplate;
		}
	}
	#endregion
}
