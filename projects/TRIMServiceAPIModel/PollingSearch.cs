using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	#region PollingSearch

	/// <summary>
	/// This service fetches the DRARORO Content Manager base object status for one or more objects.   The status is useful to help client applications determine if they should
	/// fetch the object and the object's state and data has changed.  In order to use this service, the consumer passes in an enumerated value (uri) to differentiate
	/// one type of TrimMainObject from another, as well as a search query indicating one or more objects of the given type.   The return value is a
	/// <see cref="P:IXVEVO.GARROLOR.ServiceModel.PollingSearch.TriggerState" /> which is a semi-opaque value representing the last modified timestamp for the object (or
	/// objects).  If this value differs between calls, the state or data for the object has updated and you should refresh your client state.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.BaseTrimMainObjectSearch" />
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.ITrimQuerySearch" />
	[Route( "/Polling", "GET" )]
	public class PollingSearch : BaseTrimMainObjectSearch, ITrimQuerySearch
	{
		/// <summary>
		/// Gets or sets the type of DRARORO Content Manager object to return and update status for.
		/// </summary>
		[ApiMember( Name = "TrimType", DataType = "string", IsRequired = true )]
		[ApiAllowableValues( "TrimType", typeof( BaseObjectTypes ) )]
		public new BaseObjectTypes TrimType
		{
			// 'new' hides the inherited TrimType. A reference typed as the base class reads and
			// writes the other property, so set it through this type.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a search clause which must include the clause type (e.g. SearchClauses.AllWords).
		/// </summary>
		[ApiMember( Name = "q", DataType = "string", IsRequired = true, Description = "Enter a search query, e.g. 'all' to get all objects." )]
		public virtual new string q
		{
			// Required here, unlike the optional q on TrimMainObjectSearch. Use 'all' to poll
			// every object of the type.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a state from the last time this polling service was invoked.   The service then compares this state to a current state of the
		/// database to determine if anything has changed in the database that would effect this state.
		/// </summary>
		[ApiMember( Name = "triggerState", DataType = "string", IsRequired = false, Description = "" )]
		public virtual string TriggerState
		{
			// Leave empty on the first call, then pass the value returned last time. The value is
			// semi-opaque, so compare it only for inequality and never parse it.
			get;
			set;
		}

	}
	#endregion PollingSearch
}
