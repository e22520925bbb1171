/*
 * POST request that turns a TrimSearchStack, sent in the body under the name "stack", into a
 * linear search string for the object type named in the route path.
 */
using System;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel.Complex;
using System.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// IReturn&lt;string&gt; declares the response as a plain string rather than a response DTO.
	/// </summary>
	[Route("/SearchStackToLinear/{TrimType}", Verbs = "POST")]
	[Api(Description = "Convert a search stack to a linear string search.")]
	public class SearchStackToLinear : IReturn<string>
	{
		[ApiMember(Name = "stack", DataType = "object", IsRequired = true, Verb = "POST")]
		public TrimSearchStack SearchStack { get; set; }

		[ApiMember(Name = "TrimType", DataType = "string", IsRequired = true, Verb = "POST", ParameterType="path")]
		[ApiAllowableValues("TrimType", typeof(BaseObjectTypes))]
		public BaseObjectTypes TrimType { get; set; }

	}
}
