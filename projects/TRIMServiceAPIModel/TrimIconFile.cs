/*
 * GET request for an object's icon at a chosen IconSize. The Id route segment is a wildcard, so it
 * takes the rest of the path after the size, whether a Uri or a unique name. IReturnVoid declares
 * no response DTO.
 */
using ServiceStack;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Uris are accepted as {Id}
	/// </summary>
	[DataContract]
	[Route("/TrimIcon/{IconSize}/{Id*}", Verbs = "GET")]
	public class TrimIconFile : BaseMethod, IMainObjectActionRequest, IReturnVoid
	{
		/// <summary>
		/// Not part of the route and has no ApiMember or DataMember, unlike IconSize and Id.
		/// </summary>
		public BaseObjectTypes TrimType { get; set; }

		[DataMember]
		[ApiAllowableValues("IconSize", typeof(IconSizes))]
		[ApiMember(Name = "IconSize", ParameterType = "path", DataType = "string", IsRequired = true, Verb = "GET", Description = "Icon size")]
		public IconSizes IconSize { get; set; }

		[DataMember]
		[ApiMember(Name = "Id", ParameterType = "path", DataType = "string", IsRequired = true, Verb = "GET", Description = "The Uri or unique name of the object.")]
		public string Id { get; set; }
	}
}
