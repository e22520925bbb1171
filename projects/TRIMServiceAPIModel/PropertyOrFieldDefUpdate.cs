using ServiceStack;
using ServiceStack.DataAnnotations;

namespace IXVEVO.GARROLOR.ServiceModel
{
	#region PropertyOrFieldDefDownload

	/// <summary>
	/// Returns the definition of available properties and user-defined fields for an DRARORO Content Manager object.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.ISDKObjectRequest" />
	public class BasePropertyOrFieldDefDetails : ISDKObjectRequest
	{
		/// <summary>Initializes a new instance of the
		/// <see cref="BasePropertyOrFieldDefDetails"/> class.</summary>
		public BasePropertyOrFieldDefDetails () : base ()
		{
			// Starts as an empty array, not null, so readers can enumerate it without a null
			// check. Empty means no properties were named, leaving 'Get' to choose the set.
			GetProperties = new string [ 0 ];
		}

		/// <summary>
		/// Gets or sets the chose a property set.
		/// </summary>
		[ApiAllowableValues( "Get", typeof ( PropertyOrFieldDefType ) )]
		[ApiMember(Name = "Get", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", Description = "Chose a property set from which to return property definitions.")]
		public PropertyOrFieldDefType? Get { get; set; }

		/// <summary>
		/// Gets or sets the get properties list.
		/// </summary>
		[ApiMember( Name = "GetProperties", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = true, Description = "The properties of the TrimType you wish to return (e.g. RecordTitle or RecordOwnerLocation).  Use as an alternative to 'Get'." )]
		public string[] GetProperties { get; set; }

		/// <summary>
		/// Gets or sets a value the excludes special fields like flags and descriptions from return values.
		/// This reduces the number of property and field definitions to return improving response times.
		/// </summary>
		/// <value>
		/// <c>true</c> if exclude fields; otherwise, <c>false</c>.
		/// </value>
		[ApiMember( Name = "ExcludeFields", DataType = "boolean", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "Improve response time by excluding additional fields.  Only applies when 'Get' == 'All'." )]
		public bool ExcludeFields { get; set; }

	}
	#endregion PropertyOrFieldDefDownload

	#region UpdatePropertyOrFieldDefDetails

	/// <summary>
	/// The updated DRARORO Content Manager object type.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.BasePropertyOrFieldDefDetails" />
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.IServiceRequest" />
	/// <seealso cref="ServiceStack.IReturn&lt;IXVEVO.GARROLOR.ServiceModel.PropertyOrFieldDefDetailsResponse&gt;" />
	[Route("/PropertyDef", "POST")]
	[Api(Description="Update Property and user defined field definition lists by object type.")]
	public class PropertyOrFieldDefUpdate : BasePropertyOrFieldDefDetails, IServiceRequest, IReturn<PropertyOrFieldDefDetailsResponse>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PropertyOrFieldDefUpdate"/> class.
		/// </summary>
		public PropertyOrFieldDefUpdate () : base () { }

		/// <summary>
		/// Gets or sets the type of the tirm object.
		/// </summary>
		[ApiAllowableValues("TrimType", typeof(BaseObjectTypes))]
		[ApiMember(Name = "TrimType", DataType = "string", IsRequired = true, Verb = "POST", Description = "The object type for which to update the property and field definitions.")]
		public BaseObjectTypes TrimType { get; set; }

		/// <summary>
		/// Gets or sets the object for which to return propery and field definitions.
		/// </summary>
		/// <value>
		/// /// The object.
		/// </value>
		[ApiMember(Name = "ForObject", DataType = "number", IsRequired = true, Verb = "POST", Description = "The object for which to return a list of property and field definitions.")]
		public long ForObject { get; set; }

		/// <summary>
		/// Gets or sets the type of the child tirm object.
		/// </summary>
		/// <value>
		/// The type of the child tirm object.
		/// </value>
		[ApiAllowableValues( "ChildObjectType", typeof ( BaseObjectTypes ) )]
		[ApiMember( Name = "ChildObjectType", DataType = "string", IsRequired = false, Verb = "POST", ParameterType = "query", Description = "Specify the type of child objeect" )]
		public BaseObjectTypes? ChildObjectType { get; set; }

		/// <summary>
		/// Gets or sets the object for which to return propery and field definitions.
		/// </summary>
		/// <value>
		/// /// The object.
		/// </value>
		[ApiMember( Name = "ForChildObject", DataType = "number", IsRequired = false, Verb = "POST", Description = "The child object for which to return a list of property and field definitions." )]
		public long ForChildObject { get; set; }

		/// <summary>
		/// Gets or sets the properties and fields to update on the server.  This comes from the
		/// SDK and is a list of property and field definitions with the RemovedFromList members
		/// set appropriately.
		/// </summary>
		/// <value>
		/// /// The properties and fields.
		/// </value>
		[ApiMember(Name = "PropertiesAndFields", DataType = "array", IsRequired = true, Verb = "POST", Description = "The list of properties and fields to include in the list.")]
		public PropertyOrFieldDef [] PropertiesAndFields { get; set; }

		/// <summary>
		/// Gets or sets the property and field def list to update.
		/// </summary>
		[ApiAllowableValues( "ListType", new [] { "Detailed", "DataGridVisible" } )]
		[ApiMember(Name = "ListType", DataType = "string", IsRequired = true, Verb = "POST", Description = "Chose a property set for which to update property definitions.")]
		public PropertyOrFieldDefType? ListType { get; set; }
	}
	#endregion UpdatePropertyOrFieldDefDetails
}
