/*
 * GET request at /UserOptions/MultiFieldSearchForm that returns MultiFieldSearchFormUserOptions
 * for the object type given in the required ForObjectType query parameter.
 */
using ServiceStack;
using System.ComponentModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[Route("/UserOptions/MultiFieldSearchForm", Verbs = "GET")]
	[Api(Description = "Fetch the various options set by the user in the Content Manager client.")]
	public class GetMultiFieldSearchForm : ISDKObjectRequest, IReturn<MultiFieldSearchFormUserOptions>
	{
		/// <summary>
		/// Hidden from editor browsing and given no ApiMember, so it is left out of the documented
		/// API.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public UserOptionSetIds UserOptionSet { get; set; }


		[ApiAllowableValues("ForObjectType", typeof(BaseObjectTypes))]
		[ApiMember(Name = "ForObjectType", DataType = "string", IsRequired = true, Verb = "GET", ParameterType = "query", Description = "Search form for this object type.")]
		public BaseObjectTypes ForObjectType { get; set; }
	}


}
