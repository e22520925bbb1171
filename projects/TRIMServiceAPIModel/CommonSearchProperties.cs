/*
 * Abstract base for requests that search for many objects, holding paging (pageSize, start), sort
 * clauses, a filter, an optional saved-search uri, and which properties or property sets to
 * return. Property set names are public constants. The HELP_ constants hold description texts that
 * this class and other requests, such as TrimMainObjectByUri, pass to their ApiMember attributes.
 * The constructor ensures Properties is a non-null list, while PropertySets and the other members
 * keep their default values until bound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Base request for all multi object searches.
	/// </summary>
	public abstract class CommonSearchProperties
	{
		/// <summary>
		/// Properties to return when retrieving data for data entry forms.
		/// </summary>
		public const string PROPSET_FOR_DATA_ENTRY_FORM = "ForDataEntry";

		/// <summary>
		/// If fetching data from the results of a saved search.
		/// </summary>
		public const string PROPSET_FROM_SEARCH = "FromSearch";

		/// <summary>
		/// The 'core' properties displayed in Content Manager client data grids.
		/// </summary>
		public const string PROPSET_DATA_GRID_VISIBLE = "DataGridVisible";

		/// <summary>
		/// Detailed object information. Used primarily in mobile and web applications.
		/// </summary>
		public const string PROPSET_DETAILED = "Detailed";
		
		public const string PROPSET_DETAILS = "Details";

		/// <summary>
		/// All possible properties for this object type
		/// </summary>
		public const string PROPSET_ALL = "All";

		/// <summary>
		/// Runs InitProperties, so a derived search request always starts with an empty Properties
		/// list; PropertySets still starts as null.
		/// </summary>
		public CommonSearchProperties()
		{
			InitProperties();
		}

		public void InitProperties()
		{
			if (Properties == null) { Properties = new List<String>(); }
		}

		private static string[] GetPropertySets()
		{
			return new string[] {};
		}

		/// <summary>
		/// Shared description texts are const so they can be used as attribute arguments, which
		/// must be compile-time constants.
		/// </summary>
		public const string HELP_PROPERTIES = "A comma seperated list of object properties, e.g. RecordNumber,RecordTitle.";
		[ApiMember(Name = "properties", DataType = "string", IsRequired = false, AllowMultiple = true, ParameterType = "query", Description = HELP_PROPERTIES)]
		public List<String> Properties { get; set; }

		/// <summary>
		/// Used by TrimMainObjectByUri for its descendantProperties parameter; this class has no
		/// matching member.
		/// </summary>
		public const string HELP_DESCENDANT_PROPERTIES = " A comma separated list of object properties, applies only to object properties of this and lower level properties e.g. RecordNumber,RecordTitle.";

		public const string HELP_PROPERTY_SETS = "One or more pre-defined property sets, select from DataGridVisible, Detailed, FromSearch, All or a custom property set as defined in your service configuration.\n Note: For StreamSearch only custom property sets are supported, not built-in (such as DataGridVisible)";
		[ApiMember(Name = "propertySets", DataType = "string", IsRequired = false, AllowMultiple = true, ParameterType = "query", Description = HELP_PROPERTY_SETS)]
		public List<String> PropertySets { get; set; }

		/// <summary>
		/// Each entry is a search clause id; a trailing "-" sorts that clause descending, so
		/// "Number-" orders Records from highest number to lowest.
		/// </summary>
		[ApiMember(Name = "sortBy", DataType = "string", IsRequired = false, AllowMultiple = true, ParameterType = "query", Description = "A comma seperated list of search clause Ids.  Use - to specify descending.  E.g. 'Number-' to sort Records by number descending.")]
		public string[] sortBy { get; set; }

		[ApiMember(Name = "filter", DataType = "string", IsRequired = false, AllowMultiple = false, ParameterType = "query", Description = "A space seperated list of search clauses to apply as a filter.")]
		public string Filter { get; set; }
		/// <summary>
		/// As a plain int, an omitted pageSize arrives as 0; the description says an empty value
		/// falls back to the configured default.
		/// </summary>
		[ApiMember(Name = "pageSize", DataType = "integer", IsRequired = false, ParameterType = "query", Description = "The number of items to return in each page of results, if empty defaults to default value set in configuration.")]
		public int pageSize { get; set; }

		/// <summary>
		/// An omitted start arrives as 0; by the description, empty or 1 starts at the first
		/// object, and 3 starts at the third.
		/// </summary>
		[ApiMember(Name = "start", DataType = "integer", IsRequired = false, ParameterType = "query", Description = "The position in the result set to start, empty (or 1) to start at the beginning, 2 to start at the second object, 3 at the third, etc.")]
		public int start { get; set; }

		/// <summary>
		/// Nullable, so a search with no saved search (null) can be told apart from one built from
		/// a saved search's uri.
		/// </summary>
		[ApiMember(Name = "fromSearch", DataType = "integer", IsRequired = false, ParameterType = "query", AllowMultiple = false, Description = "The uri of a Saved Search from which to construct this search.")]
		public long? FromSearch { get; set; }

		/// <summary>
		/// Like HELP_STRING_DISPLAY_TYPE below, this text documents a member that
		/// TrimMainObjectByUri declares, not this class.
		/// </summary>
		public const string HELP_PROPERTY_VALUE = "Include the raw value, the string value, or both in the results.";

		public const string HELP_STRING_DISPLAY_TYPE = "If returning the string value which format to use.";
		

		/// <summary>
		/// The DataMember name fixes the serialized key as "ApplyDefaults"; if omitted, the value
		/// is false and the user's default filter and sort are not applied.
		/// </summary>
		[ApiMember(Name = "ApplyDefaults", DataType = "boolean", Verb = "GET", IsRequired = false, ParameterType = "query", Description = "True to apply the user's default filter and sort to this search.")]
		[DataMember(Name = "ApplyDefaults")]
		public bool ApplyDefaults { get; set; }

		[ApiMember(Name = "SetOptionsToDefault", DataType = "boolean", Verb = "GET", IsRequired = false, ParameterType = "query", Description = "True to apply the user's default options to this search.")]
		[DataMember(Name = "SetOptionsToDefault")]
		public bool SetOptionsToDefault { get; set; }
	}
}
