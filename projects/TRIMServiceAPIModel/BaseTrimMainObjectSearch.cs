using ServiceStack;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	#region CommonSearchProperties

	/// <summary>
	/// Contains the base properties in use for all search types.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.ITrimSearch" />
	public abstract class BaseTrimMainObjectSearch : CommonSearchProperties
	{
		/// <summary>
		/// Runs before any derived constructor, so subclasses see PropertyValue already set.
		/// </summary>
		public BaseTrimMainObjectSearch () : base ()
		{
			// Defaults to raw values. Callers wanting string values must set PropertyValue, and
			// setting it to null removes this default.
			PropertyValue = PropertyType.Raw;
		}

		/// <summary>
		/// list of property names that can be included as the values of a search.   For all objects of type TrimType, this will include these properties.
		/// For example, in search results for Record objects, specifying "RecordNumber", "RecordTitle", "DateRegistered" this will include those properties for only those object types that
		/// include the named properties.
		/// </summary>
		/// <value>
		/// The properties.
		/// </value>
		[ApiMember(Name = "descendantProperties", DataType = "string", IsRequired = false, ParameterType = "query", AllowMultiple = true, Description = " A comma separated list of object properties, applies only to object properties of this and lower level properties e.g. RecordNumber,RecordTitle.")]
		public List<string> DescendantProperties { get; set; }

		/// <summary>
		/// Gets or sets the value type that should be contained in each object properties return from a search.
		/// </summary>
		/// <value>
		/// The value.
		/// </value>
		[ApiAllowableValues("PropertyValue", typeof ( PropertyType ))]
		[ApiMember( Name = "PropertyValue", DataType = "string", IsRequired = false, ParameterType = "query", Description = "Include the raw value, the string value, or both in the results." )]
		public PropertyType? PropertyValue { get; set; }

		/// <summary>
		/// Gets or sets the method of representing properties in their string format.    
		/// </summary>
		/// <value>
		/// The type of the string display.
		/// </value>
		[ApiAllowableValues( "stringDisplayType", typeof( StringDisplayType ) )]
		[ApiMember( Name = "stringDisplayType", DataType = "string", IsRequired = false, ParameterType = "query", Description = "If returning the string value which format to use." )]
		public StringDisplayType? StringDisplayType { get; set; }

		/// <summary>
		/// Gets or sets the allowed purpose for the items.
		/// </summary>
		[ApiMember( Name = "purpose", DataType = "integer", IsRequired = false, ParameterType = "query", Description = "A special property to filter search results based on object Purpose enum values." )]
		public int? purpose
		{
			// Nullable, so leaving it unset applies no purpose filter.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the required purpose item parameter.
		/// </summary>
		[ApiMember( Name = "purposeExtra", DataType = "integer", IsRequired = false, ParameterType = "query", Description = "Necessary as a supplement to some purposes.  The ObjectDef service provides information on the enum or TrimMainObject type to specify, in particular ObjectDef.ExtraPurposeEnums, ObjectDef.ExtraPurposeObjectTypes, and HaveExtraPurposeParamater." )]
		public long? purposeExtra
		{
			// Only meaningful alongside purpose, for purposes that need a supplementary enum value
			// or object.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether include property def property information in the response.
		/// </summary>
		/// <value>
		///   <c>true</c> if include property definitions; otherwise, <c>false</c>.
		/// </value>
		[ApiMember( Name = "includePropertyDefs", DataType = "boolean", IsRequired = false, ParameterType = "query", Description = "True to return an array of the Property Definitions used by properties in this response." )]
		[DataMember(Name = "includePropertyDefs")]
		public bool IncludePropertyDefs
		{
			// The DataMember name is the wire name. Renaming the C# property keeps clients
			// working; renaming the DataMember name does not.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether to return only the actual results in the settings, not a full TotalResults and the matching SearchTitle.
		/// </summary>
		/// <value>   True to return results only. This improves performance on the server because the number of objects (TotalResults) 
		/// and SearchTitle currently are more expensive to construct.</value>
		[ApiMember(Name = "excludeCount", DataType = "boolean", IsRequired = false, ParameterType = "query", Description = "Returning the TotalResults and SearchTitle can degrade performance. Set to true if TotalResults and SearchTitle are not required.")]
		[DataMember(Name = "excludeCount")]
		public bool? ResultsOnly
		{
			// Serialized as excludeCount although the property is ResultsOnly. Clients send
			// excludeCount=true to skip TotalResults and SearchTitle.
			get;
			set;
		}


		/// <summary>
		/// Gets or sets a value indicating whether to return the precise the number of results in SchemaSearchResults.Count. An exact count may be slow to compute.
		/// </summary>
		/// <value>
		///   <c>true</c> to return the exact number of results; otherwise return an approximate count.
		/// </value>
		[ApiMember(Name = "CountResults", DataType = "boolean", IsRequired = false, ParameterType = "query", Description = "CountResults returns the most reliable and the slowest count of the total search results. The resulting count is in the response Count property.")]
		[DataMember(Name = "CountResults")]
		public bool? CountResults
		{
			// Null and false both leave the exact count off; only true requests the slower, exact
			// count.
			get;
			set;
		}



		/// <summary>
		/// Gets or sets the custom field parameters.
		/// </summary>
		/// <value>
		/// The custom field parameters.
		/// </value>
		[DataMember(Name = "CustomFieldParameters")]
		public Dictionary<string, string> CustomFieldParameters
		{
			// Has no ApiMember, so it is not documented as a query parameter. It is null when none
			// are sent.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets user options set as part of a search.  These are typically stored and set as part of User Options.   When a search occurs
		/// these options can be overridden.
		/// </summary>
		/// <value>
		/// The options.
		/// </value>
		[ApiMember( Name = "options", DataType = "string", IsRequired = false, ParameterType = "query", Description = "Set one or more of the options typically set in User Options for this search only.  Use ids from the /PropertyDef?Get=SearchOptions service, append a minus sign to set to false, otherwise true is assumed." )]
		[DataMember(Name = "options")]
		public string[] Options
		{
			// Each entry is an option id; a trailing minus sets it false. For example, "X" turns
			// option X on and "X-" turns it off.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether to return or hide Record Types that are marked as private.   Private is a flag set in the Record Type
		/// by an API caller.  Workgroup Manager will note, for example, that private Record Types cannot be edited.
		/// </summary>
		/// <value>
		/// <c>true</c> to filter "private" record types out of TrimTypes Records or RecordTypes results; otherwise, <c>false</c>.
		/// </value>
		[ApiMember( Name = "hideCustomRecordTypes", DataType = "boolean", IsRequired = false, ParameterType = "query", Description = "If this is a Record or Record Type search hides those Record Types marked as private by a custom application." )]
		[DataMember(Name = "hideCustomRecordTypes")]
		public bool HideCustomRecordTypes
		{
			// A plain bool, so an absent value means private Record Types are shown.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the search clause used to aggregate search results into groups.  The aggregation is returned in AggregateResults.
		/// </summary>
		/// <value>
		/// The aggregate by.
		/// </value>
		[ApiMember( Name = "aggregateBy", DataType = "string", IsRequired = false, ParameterType = "query", Description = "A search clause or field to return a list of aggregated results in AggregateResult." )]
		[DataMember(Name = "aggregateBy")]
		public string AggregateBy
		{
			// Null or empty means no aggregation, so AggregationResult is not filled.
			get;
			set;
		}

		/// <summary>
		/// When doing aggregated search results, restrict the returned keys to a maximum value.  This can improve performance significantly when there are many unique keys.
		/// </summary>
		/// <value>
		/// The maximum keys to return
		/// </value>
		[ApiMember( Name = "MaxAggregateKeyValues", DataType = "integer", IsRequired = false, ParameterType = "query", Description = "Limit the number of aggregate keys values to return.  If there are more keys then the last one in the list will be the 'More' key." )]
		[DataMember(Name = "MaxAggregateKeyValues")]
		public long MaxAggregateKeyValues
		{
			// A non-nullable long, so leaving it unset sends 0.
			get;
			set;
		}

		/// <summary>
		/// In an aggregated search result, only the actual Aggregations will be returned, not the TrimObject (or whatever) objects
		/// for each one.  Set this to specify which keys (or possibily count) to also return.
		/// </summary>
		/// <value>
		/// For key values.
		/// </value>
		[ApiMember(Name = "showResultsForKeys", DataType = "string", IsRequired = false, ParameterType = "query", Description = "Return the results for a particular key (or keys) in an aggregated search.")]
		[DataMember(Name = "showResultsForKeys")]
		public string[] ShowResultsForKeys
		{
			// Without this, an aggregated search returns only the aggregation keys, not the
			// objects behind them.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the aggregate search result keys are sorted how after they are calculated.
		/// </summary>
		/// <value>
		/// The aggregation sort by.
		/// </value>
		[ApiAllowableValues("aggregationSortOrder", typeof ( AggregationSortOrder ))]
		[ApiMember( Name = "aggregationSortOrder", DataType = "string", IsRequired = false, ParameterType = "query", Description = "How to sort the aggregate keys." )]
		[DataMember(Name = "aggregationSortOrder")]
		public AggregationSortOrder AggregationSortOrder
		{
			// A non-nullable enum, so leaving it unset sends the member whose value is 0.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the method used to sort DateTime aggregation key data.
		/// </summary>
		/// <value>
		/// The date aggregation method.
		/// </value>
		[ApiAllowableValues("dateAggregationMethod", typeof ( DateAggregationType ))]
		[ApiMember( Name = "dateAggregationMethod", DataType = "string", IsRequired = false, ParameterType = "query", Description = "When sorting a DateTime aggregation key how to sort the date." )]
		[DataMember(Name = "dateAggregationMethod")]
		public DateAggregationType DateAggregationMethod
		{
			// Unset means the enum's 0 member. It applies only when the aggregation key is a
			// DateTime.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the record type filter.
		/// </summary>
		/// <value>
		/// The record type filter.
		/// </value>
		[ApiAllowableValues("recordTypeFilter", typeof ( RecordTypeFilter ))]
		[ApiMember( Name = "recordTypeFilter", DataType = "string", IsRequired = false, ParameterType = "query", Description = "Construct the search based on the RecordTypeFilter, will filter and sort the results appropriately." )]
		[DataMember(Name = "recordTypeFilter")]
		public RecordTypeFilter? RecordTypeFilter
		{
			// Nullable, so null applies no record type filter or sort.
			get;
			set;
		}

		/// <summary>
		/// Any Record Search or Record Type search will be added to the user's recently used search methods if ths property is set to true.
		/// </summary>
		/// <value>
		///   <c>true</c> if add to recent search methods; otherwise, <c>false</c>.
		/// </value>
		[ApiMember( Name = "addToRecentSearchMethods", DataType = "boolean", IsRequired = false, ParameterType = "query", Description = "Any search clauses in this query will be added to the user's recently used search methods." )]
		[DataMember(Name = "addToRecentSearchMethods")]
		public bool AddToRecentSearchMethods
		{
			// Only Record and Record Type searches are recorded; false leaves recent search
			// methods unchanged.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the consignment.
		/// </summary>
		/// <value>
		/// The consignment.
		/// </value>
		[ApiMember(Name = "consignment", DataType = "string", IsRequired = false, ParameterType = "query", Description = "Return all Records waiting for a particular consignment.  Specify a valid search query and also set the acknowledgment type in the acknowledgmentType property.")]
		[DataMember(Name = "consignment")]
		public string Consignment
		{
			// Must be sent together with AcknowledgmentType; either one alone does not describe a
			// consignment query.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the type of the acknowledgment.
		/// </summary>
		/// <value>
		/// The type of the acknowledgment.
		/// </value>
		[ApiAllowableValues("acknowledgmentType", typeof(XdmsSystem))]
		[ApiMember(Name = "acknowledgmentType", DataType = "string", IsRequired = false, ParameterType = "query", Description = "Return all Records waiting for a particular consignment.  Specify an acknowledgment type and also set the condsigment in the consignment property.")]
		[DataMember(Name = "acknowledgmentType")]
		public XdmsSystem? AcknowledgmentType
		{
			// Nullable so that it stays unset unless a consignment search is made; pair it with
			// Consignment.
			get;
			set;
		}
	}
	#endregion CommonSearchProperties
}
