using ServiceStack;
using ServiceStack.DataAnnotations;
using System;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	#region RenditionDownload
	/// <summary>
	/// This download method returns an electronic document binary.   This is used to fetch the Native Electronic document binary
	/// or the PDF binary.    The data can be compressed.   Download results in the Response.OutputStream being written.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.BaseMethod" />
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.IMainObjectActionRequest" />
	[DataContract]
	[Route( "/Record/{Id}/Rendition/{TypeOfRendition}", "GET, HEAD" )]
	[Route( "/Record/{Id*}/Children/{TrimChildType}/{ChildUri}/Rendition/{TypeOfRendition}", "GET, HEAD" )]
	public class RenditionDownload : BaseMethod, IMainObjectActionRequest, IReturnVoid
	{
		/// <summary>
		/// Gets or sets the type of the trim object.
		/// </summary>
		/// <value>
		/// The type of the trim object.
		/// </value>
		public BaseObjectTypes TrimType { get; set; }

		/// <summary>
		/// Gets or sets the type of the document to download.
		/// </summary>
		/// <value>
		/// TrimChildType The type of the document.
		/// </value>
		[DataMember]
		[ApiAllowableValues( "TrimChildType", new [] { "RecordRendition", "RecordLinkedDocument", "LocationEAddress", "RecordSapComponent" } )]
		[ApiMember(Name = "TrimChildType", ParameterType = "path", DataType = "string", IsRequired = true, Verb = "GET", Description = "The type of Child object.")]
		public BaseObjectTypes TrimChildType { get; set; }

		/// <summary>
		/// Gets or sets the uri of the container DRARORO Content Manager Record.
		/// </summary>
		/// <value>
		/// The URI of the container Record.
		/// </value>
		[DataMember]
		[ApiMember(Name = "ChildUri", ParameterType = "path", DataType = "integer", IsRequired = true, Verb = "GET", Description = "The Uri of the Child object.")]
		public long ChildUri { get; set; }

		/// <summary>
		/// Gets or sets the type of rendition to download.
		/// </summary>
		/// <value>
		/// The type of the rendition.
		/// </value>
		[DataMember]
		[ApiAllowableValues("TypeOfRendition", typeof(RenditionType))]
		[ApiMember(Name = "TypeOfRendition", ParameterType = "path", DataType = "string", IsRequired = true, Verb = "GET", Description = "The type of Rendition.")]
		public RenditionType TypeOfRendition { get; set; }

		/// <summary>
		/// Gets or sets the URI of the container DRARORO Content Manager Record.
		/// </summary>
		/// <value>
		/// The URI of the container Record.
		/// </value>
		[DataMember]
		[ApiMember(Name = "Id", ParameterType = "path", DataType = "string", IsRequired = true, Verb = "GET", Description = "The Uri or unique name of the Record.")]
		public string Id { get; set; }
	}
	#endregion RenditionDownload
}
