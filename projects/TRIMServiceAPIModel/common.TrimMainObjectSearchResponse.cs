using ServiceStack;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	#region TrimMainObjectSearchResponse

	/// <summary>
	/// Implements the TResponse document.
	/// </summary>
	/// <typeparam name="T">The type of TrimMainObject being returned in the search results, typically in the
	/// <see cref="P:IXVEVO.GARROLOR.ServiceModel.TrimMainObjectSearchResponse`1.Results" /> member.</typeparam>
	/// <seealso cref="ServiceStack.IHasResponseStatus" />
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.IRedirectableResponse" />
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.ITrimMainObjectSearchResponse" />
	public class TrimMainObjectSearchResponse<T> : IHasResponseStatus, IRedirectableResponse, ITrimMainObjectSearchResponse
		where T : TrimObject
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TrimMainObjectSearchResponse{T}"/> class.
		/// </summary>
		public TrimMainObjectSearchResponse ()
			: base ()
		{
			// Created up front so error handling can fill the status without a null check.
			ResponseStatus = new ResponseStatus ();
			// Starts empty rather than null, so a search with no hits serializes as an empty array
			// and GetSimpleResults never returns null.
			Results = new List<T> ();
			// Starts empty so GetPropertyDefs can call TryGetValue safely. AggregationResult and
			// UpdateErrorResults are not created here and stay null until set.
			PropertiesAndFields = new PropertiesDictionary ();
		}
		
		/// <summary>
		/// The search results.
		/// </summary>
		/// <value>
		/// The results.
		/// </value>
		public List<T> Results { get; set; }
		/// <summary>
		/// Gets or sets the optional aggregated result set.
		/// </summary>
		/// <value>The results of any aggregation.<see cref="P:IXVEVO.GARROLOR.ServiceModel.TrimMainObjectSearchResponse`1.Results"/>
		/// are updated based on the selected selection from <see cref="P:IXVEVO.GARROLOR.ServiceModel.TrimMainObjectSearchResponse`1.AggregationResult"/></value>
		public Aggregation AggregationResult { get; set; }

		/// <summary>
		/// Gets or sets the search results that could not be returned because there were fatal update errors.
		/// </summary>
		/// <value>
		/// The update error results.
		/// </value>
		public List<UpdateErrorResponse> UpdateErrorResults { get; set;}

		/// <summary>
		/// Gets or sets the properties and fields.
		/// </summary>
		/// <value>
		/// The properties and fields.
		/// </value>
		public PropertiesDictionary PropertiesAndFields { get; set; }
		
		/// <summary>
		/// Gets or sets the totals results; this is how many TrimMainObjects are actually in the
		/// DRARORO Content Manager database which were found in the search.  This can be a slow search
		/// and so optional.  However, this is the 'true' number of results found.
		/// </summary>
		/// <value>
		/// The total results.
		/// </value>
		public long TotalResults { get; set; }

		/// <summary>
		/// A description of the count; this string representation helps represent inexact counts, eg 600+, 600~ etc.
		/// </summary>
		/// <value>The COUNT string ex.</value>
		public string CountStringEx { get; set; }

		/// <summary>
		/// Gets or sets the minimum count; used in conjunction with <see cref="P:IXVEVO.GARROLOR.ServiceModel.TrimMainObjectSearchResponse`1.CountStringEx"/>.
		/// </summary>
		/// <value>The minimum count.</value>
		public long MinimumCount { get; set; }

		/// <summary>
		/// The results count of what was actually returned.  This may be more than what was
		/// available due to limits/skip/etc in the calling paramaters.  This is a
		/// convenience method (e.g. the caller doesn't have to deference the Results array).
		/// </summary>
		/// <value>
		/// The number of resulting TrimMainObjects returned.
		/// </value>
		public long Count { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the response has more items; indicates if
		/// more items are available for an API caller or GUI to request. It cannot indicate
		/// how many items are available.
		/// </summary>
		/// <value>
		///   <c>true</c> if more items are available; otherwise, <c>false</c>.
		/// </value>
		public bool HasMoreItems { get; set; }

		/// <summary>
		/// Gets or sets the description of the search.
		/// </summary>
		/// <value>
		/// The search title.
		/// </value>
		public string SearchTitle { get; set; }

		/// <summary>
		/// Gets or sets a string that could be used to highlight matches in the search results.   The format of this string
		/// is used by clients.  This is the possible highlight string including parameter placeholds.
		/// </summary>
		/// <value>
		/// The hit highlight string.
		/// </value>
		public string HitHighlightString { get; set;}

		/// <summary>
		/// Gets or sets the type of the trim.
		/// </summary>
		/// <value>
		/// The type of the trim.
		/// </value>
		[DataMember]
		public virtual BaseObjectTypes TrimType { get; set; }

		/// <summary>
		/// Gets or sets the status of the REST request.
		/// </summary>
		/// <value>
		/// The response status.
		/// </value>
		public ResponseStatus ResponseStatus { get; set; }
		
		/// <summary>
		/// Return the list of properties definition lists used in this response for a specific TrimType.
		/// </summary>
		/// <param name="key">The type of DRARORO Content Manager object for whose collection of PropertyDef's requested.</param>
		/// <returns>returns a list of property definitions</returns>
		public List<PropertyOrFieldDef> GetPropertyDefs(BaseObjectTypes key)
		{
			// Left unassigned; TryGetValue assigns it in every case.
			PropertyOrFieldDefList pdl;
			// The bool result is ignored. A missing key leaves pdl at its default.
			this.PropertiesAndFields.TryGetValue(key, out pdl);
			// Returns null, not an empty list, when no definitions exist for the key.
			return pdl;
		}

		/// <summary>
		/// Return an IList of TrimMainObjects or TrimObjects for the response.   This works
		/// as a convenience method if you don't know what to cast the response to, because
		/// response properties are typed.
		/// </summary>
		/// <returns>an IList containing the result objects</returns>
		public IList GetSimpleResults()
		{
			// Returns the same list object as Results, not a copy, so changes through the IList
			// affect Results.
			return this.Results;
		}
	}
	#endregion
}
