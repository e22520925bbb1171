/*
 * POST request that takes a linear search string and returns a TrimSearchStack for the object type
 * named in the route.
 */
using System;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[Route("/SearchLinearToStack/{TrimType}", Verbs = "POST")]
	[Api(Description = "Convert a linear string search to a search stack.")]
	public class LinearToSearchStack : IReturn<TrimSearchStack>
	{
		[ApiMember(Name = "SearchString", DataType = "string", IsRequired=true, Verb="POST")]
		public string SearchString { get; set; }

		/// <summary>
		/// Bound from the {TrimType} route segment and limited to BaseObjectTypes names.
		/// </summary>
		[ApiMember(Name = "TrimType", DataType = "string", IsRequired = true, Verb = "POST", ParameterType="path")]
		[ApiAllowableValues("TrimType", typeof(BaseObjectTypes))]
		public BaseObjectTypes TrimType { get; set; }

	}
}
