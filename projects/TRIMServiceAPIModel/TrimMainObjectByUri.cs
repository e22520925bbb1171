/*
 * Request for one object by Uri or unique name that states which properties, descendant properties
 * and property sets to return, in raw or string form. Its API descriptions reuse the HELP_ texts
 * from CommonSearchProperties. The constructor makes Properties an empty list and sets
 * PropertyValue to Raw, unlike BaseMainObjectMethod, which defaults to Both.
 */
using System;
using System.Collections.Generic;
using ServiceStack;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	public class TrimMainObjectByUri : IMainObjectRequest
	{
		public TrimMainObjectByUri()
		{
			InitProperties();
			// Set after InitProperties, so Raw is the starting value; any later assignment, such
			// as a query value, replaces it.
			PropertyValue = PropertyType.Raw;
		}

		
		/// <summary>
		/// Only Properties is initialised; DescendantProperties and PropertySets stay null unless
		/// supplied.
		/// </summary>
		public void InitProperties()
		{
			if (Properties == null) { Properties = new List<String>(); }
		}

		/// <summary>
		/// The uri or unique ID of the object.
		/// </summary>
		[ApiMember(Name = "Id", DataType = "string", IsRequired = true, Verb = "GET", Description = "Either the object Uri or unique name.")]
		public string Id { get; set; }

		/// <summary>
		/// Virtual, so derived requests can override how the object type is held.
		/// </summary>
		public virtual BaseObjectTypes TrimType { get; set; }

		[ApiMember(Name = "properties", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = true, Description = CommonSearchProperties.HELP_PROPERTIES)]
		public List<String> Properties { get; set; }

		[ApiMember(Name = "descendantProperties", DataType = "string", IsRequired = false, ParameterType = "query", AllowMultiple = true, Description = CommonSearchProperties.HELP_DESCENDANT_PROPERTIES)]
		public List<String> DescendantProperties { get; set; }

		[ApiMember(Name = "propertySets", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = true, Description = CommonSearchProperties.HELP_PROPERTY_SETS)]
		public List<String> PropertySets { get; set; }

		/// <summary>
		/// Nullable: when nothing sets it after construction, it stays Raw rather than becoming
		/// null.
		/// </summary>
		[ApiMember(Name = "PropertyValue", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", Description = CommonSearchProperties.HELP_PROPERTY_VALUE)]
		[ApiAllowableValues("PropertyValue", typeof(PropertyType))]
		public PropertyType? PropertyValue { get; set; }



		/// <summary>
		/// Left null when not supplied.
		/// </summary>
		[ApiMember(Name = "stringDisplayType", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", Description = CommonSearchProperties.HELP_STRING_DISPLAY_TYPE)]
		[ApiAllowableValues("stringDisplayType", typeof(StringDisplayType))]
		public StringDisplayType? StringDisplayType {get;set;}


		[ApiMember(Name = "IncludePropertyDefs", DataType = "boolean", Verb = "GET", IsRequired = false, ParameterType = "query", Description = "True to return an array of the Property Definitions used by properties in this response.")]
		[DataMember(Name = "IncludePropertyDefs")]
		public bool IncludePropertyDefs {get;set;}


		/// <summary>
		/// Serialized under the fixed name "CustomFieldParameters"; null unless the client sends
		/// it.
		/// </summary>
		[DataMember(Name = "CustomFieldParameters")]
		public Dictionary<string, string> CustomFieldParameters { get; set; }
	}

}
