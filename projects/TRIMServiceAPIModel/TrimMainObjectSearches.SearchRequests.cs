using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	#region PostSearchRequest

	/// <summary>
	/// This service performs a search of DRARORO Content Manager objects using POST.  <see cref="BaseTrimMainObjectSearch" /> describes
	/// various common properties you can set to perform a search.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.BaseTrimMainObjectSearch" />
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.ITrimQuerySearch" />
	[Route( "/Search", "POST" )]
	public class PostSearch : BaseTrimMainObjectSearch, ITrimQuerySearch
	{
		/// <summary>
		/// Gets or sets the type of the trim object.
		/// </summary>
		/// <value>
		/// The type of the trim object.
		/// </value>
		[ApiMember( Name = "TrimType", DataType = "string", IsRequired = true )]
		[ApiAllowableValues( "TrimType", typeof( BaseObjectTypes ) )]
		public new BaseObjectTypes TrimType
		{
			// Hides the inherited TrimType. The POST body must set this one for the search type to
			// reach the service.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the q.
		/// </summary>
		/// <value>
		/// The q.
		/// </value>
		[ApiMember( Name = "q", DataType = "string", IsRequired = true, Description = "Enter a search query, e.g. 'all' to get all objects." )]
		public virtual new  string q
		{
			// Required in the POST body, e.g. 'all' for every object of TrimType.
			get;
			set;
		}
	}

	#endregion PostSearchRequest

	#region FormSearchRequest

	/// <summary>
	/// This service performs a search of DRARORO Content Manager objects using FORM.  <see cref="BaseTrimMainObjectSearch" /> describes
	/// various common properties you can set to perform a search.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.BaseTrimMainObjectSearch" />
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.ITrimSearch" />
	[Route( "/FormSearch", "GET,POST" )]
	public class FormSearch : BaseTrimMainObjectSearch, ITrimSearch
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FormSearch"/> class.
		/// </summary>
		public FormSearch () : base ()
		{
			// Defaults to Record, so a form search that sends no TrimType still has a type. This
			// sets the 'new' property declared below, not the hidden base member.
			TrimType = BaseObjectTypes.Record;
		}

		/// <summary>
		/// Gets or sets the type of the trim object.
		/// </summary>
		/// <value>
		/// The type of the trim object.
		/// </value>
		[ApiMember( Name = "TrimType", DataType = "string", IsRequired = true, Verb = "GET", ParameterType = "query" )]
		[ApiAllowableValues( "TrimType", typeof ( BaseObjectTypes ) )]
		public new BaseObjectTypes TrimType
		{
			// A query value overrides the Record default set in the constructor.
			get;
			set;
		}
	}

	#endregion FormSearchRequest

	#region TrimMainObjectSearchRequest

	/// <summary>
	/// This service performs a GET search of DRARORO Content Manager objects using and 'q' search query string.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.BaseTrimMainObjectSearch" />
	public class TrimMainObjectSearch : BaseTrimMainObjectSearch, ITrimQuerySearch
	{
		/// <summary>
		/// Gets or sets a search clause which must include the clause type (e.g. SearchClauses.AllWords).
		/// </summary>
		[ApiMember( Name = "q", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", Description = "Enter a search query, e.g. 'all' to get all objects." )]
		public virtual new string q
		{
			// Optional here. Passing 'all' returns every object of the type, which can be very
			// large.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the type of the trim object.
		/// </summary>
		/// <value>
		/// The type of the trim object.
		/// </value>
		public BaseObjectTypes TrimType
		{
			// Set by each derived request's constructor rather than from the query string, so
			// every concrete search has a fixed type.
			get;
			set;
		}
	}
	#endregion TrimMainObjectSearchRequest
}
