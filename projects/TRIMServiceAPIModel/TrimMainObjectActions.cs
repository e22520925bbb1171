using ServiceStack;
using ServiceStack.DataAnnotations;
using System;
using System.IO;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	#region ChildDownload
	/// <summary>
	/// This download method returns an electronic document or other object data from within a container TrimMainObject.
	/// The object data can be compressed.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.BaseMethod" />
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.IMainObjectActionRequest" />
	[DataContract]
	[Route("/Record/{Id*}/Children/{TrimChildType}/{ChildUri}", "GET")]
	[Route("/Location/{Id*}/Children/{TrimChildType}/{ChildUri}", "GET")]
	[Route("/Location/{Id*}/Children/{TrimChildType}/{ChildUri}", "GET")]
	public class ChildDownload : BaseMethod, IMainObjectActionRequest, IReturnVoid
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
		/// The type of the document.
		/// </value>
		[DataMember]
		[ApiAllowableValues("TrimChildType", new[] {"RecordRendition", "RecordLinkedDocument", "LocationEAddress", "RecordSapComponent"})]
		[ApiMember(Name ="TrimChildType", ParameterType = "path", DataType = "string", IsRequired = true, Verb = "GET", Description = "The type of Child object.")]
		public BaseObjectTypes TrimChildType { get; set; }

		/// <summary>
		/// Gets or sets the URI of the container DRARORO Content Manager object.
		/// </summary>
		/// <value>
		/// The URI of the container DRARORO Content Manager object.
		/// </value>
		[DataMember]
		[ApiMember(Name = "Id", ParameterType ="path", DataType = "string", IsRequired = true, Verb = "GET", Description = "The Uri or unique name of the object.")]
		public string Id { get; set; }

		/// <summary>
		/// Gets or sets the URI of the container DRARORO Content Manager object.
		/// </summary>
		/// <value>
		/// The URI of the container DRARORO Content Manager object.
		/// </value>
		[DataMember]
		[ApiMember(Name = "ChildUri", ParameterType = "path", DataType = "integer", IsRequired = true, Verb = "GET", Description = "The Uri of the Child object.")]
		public long ChildUri { get; set; }
	}
	#endregion ChildDownload

	#region ChildHtml
	/// <summary>
	/// This method downloads an electronic document or sub-aspect from within a container TrimMainObject as HTML.
	/// The object data can be compressed.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.BaseMethod" />
	[DataContract]
	[Route("/Record/{Id*}/ChildHtml/{TrimChildType}/{ChildUri}", "GET")]
	[Route("/Record/{Id*}/ChildHtml/{TrimChildType}/{ChildUri}/Resource/{ResourceId}", "GET")]
	public class ChildHtml : BaseMethod, IMainObjectActionRequest, IReturnVoid
	{
		/// <summary>
		/// Gets or sets the type of the trim object.
		/// </summary>
		/// <value>
		/// The type of the trim object.
		/// </value>
		public BaseObjectTypes TrimType
		{
			// This property has no DataMember attribute, so the data contract serializer leaves it
			// out. It is not bound from the route either.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the type of the document to download.
		/// </summary>
		/// <value>
		/// The type of the document.
		/// </value>
		[DataMember]
		[ApiAllowableValues("TrimChildType", new[] {"RecordRendition" })]
		[ApiMember(Name = "TrimChildType", ParameterType = "path", DataType = "string", IsRequired = true, Verb = "GET", Description = "The type of Child object.")]
		public BaseObjectTypes TrimChildType
		{
			// Bound from the {TrimChildType} path segment and parsed into the enum. Only
			// RecordRendition is listed as allowed for HTML output.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the URI of the container DRARORO Content Manager object.
		/// </summary>
		/// <value>
		/// The URI of the container DRARORO Content Manager object.
		/// </value>
		[DataMember]
		[ApiMember(Name = "Id", ParameterType = "path", DataType = "string", IsRequired = true, Verb = "GET", Description = "The Uri or unique name of the object.")]
		public string Id
		{
			// {Id*} is a wildcard segment, so an Id containing slashes still binds as one value,
			// whether it is a Uri or a unique name.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the URI of the container DRARORO Content Manager object.
		/// </summary>
		/// <value>
		/// The URI of the container DRARORO Content Manager object.
		/// </value>
		[DataMember]
		[ApiMember(Name = "ChildUri", ParameterType = "path", DataType = "integer", IsRequired = true, Verb = "GET", Description = "The Uri of the Child object.")]
		public long ChildUri
		{
			// Bound from a numeric path segment; text that is not a whole number cannot bind to
			// this long.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the type of the download.  Chose OleObject to download an electronic document,
		/// Html to download an HTML page or HtmlZip o download a zip file containing an HTML page and
		/// all images referenced in the HTML.
		/// </summary>
		/// <value>
		/// The type of the download.
		/// </value>
		[DataMember]
		[ApiAllowableValues( "DownloadType", typeof ( DownloadType ) )]
		[ApiMember( Name = "DownloadType", ParameterType = "query", DataType = "string", IsRequired = true, Verb = "GET", Description = "Download as an Electronic Document, HTML page or Zip file containing HTML and images." )]
		public IXVEVO.GARROLOR.ServiceModel.DownloadType DownloadType
		{
			// Required. It selects whether the reply is the document itself, one HTML page, or a
			// zip holding the page and its images.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the resource ID of the image.
		/// </summary>
		/// <value>
		/// The resource ID of the image.
		/// </value>
		[DataMember]
		[ApiMember( Name = "ResourceId", ParameterType = "query", DataType = "string", IsRequired = false, Verb = "GET", Description = "Used to load an image within an HTML rendition of an Electronic Document." )]
		public string ResourceId { get; set; }

		/// <summary>
		/// Gets or sets the path to the resource within a zip file.
		/// </summary>
		/// <value>
		/// The path of the resource.
		/// </value>
		[DataMember]
		[ApiMember( Name = "Path", ParameterType = "query", DataType = "string", IsRequired = false, Verb = "GET", Description = "Some Document HTML renditions require a path as well as a resource ID to find images." )]
		public string Path { get; set; }

		/// <summary>
		/// Gets or sets the text to highlight in the HTML rendition.  Useful when rendering content search results.
		/// </summary>
		/// <value>
		/// The highlight text.
		/// </value>
		[DataMember]
		[ApiMember( Name = "HighlightText", ParameterType = "query", DataType = "string", IsRequired = false, Verb = "GET", Description = "Highlight the text in HTML during content search" )]
		public string HighlightText { get; set; }
	}
	#endregion ChildHtml
}
