/*
 * Request base for actions on one main object, identified by Id and TrimType, that also says what
 * to return: named properties, descendant properties, property sets, and raw or string values. The
 * constructor calls InitProperties, so Properties and PropertySets start as empty lists and
 * PropertyValue starts as Both. Derived requests can override UpdateResponseProperty to change the
 * object being returned. The parent, custom field parameters and SetWarnings callback are marked
 * IgnoreDataMember and are left out of data contract serialization.
 */
using System;
using System.Collections.Generic;
using ServiceStack;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	public class BaseMainObjectMethod : BaseMethod, IServiceRequest, IMainObjectActionRequest, IMainObjectRequest, IBaseMainObjectRequest
	{

		public BaseMainObjectMethod()
		{
			InitProperties();
		}

		public BaseObjectTypes TrimType { get; set; }

		[ApiMember(Name = "Id", DataType = "string", IsRequired = true, Verb = "POST")]
		[DataMember]
		public string Id { get; set; }
		
		public List<String> Properties { get; set; }
		public List<String> DescendantProperties { get; set; }
		public List<String> PropertySets { get; set; }

		[IgnoreDataMember]
		public PropertyType? PropertyValue { get; set; }

		[IgnoreDataMember]
		public bool IncludePropertyDefs { get; set; }

		[IgnoreDataMember]
		public StringDisplayType? StringDisplayType { get; set; }

		/// <summary>
		/// Instantiates the properties and property sets lists and sets the default property value.
		/// </summary>		
		public void InitProperties()
		{
			// Each list or value is only filled when it is still null, so a repeat call keeps
			// anything already supplied; DescendantProperties is not touched and stays null unless
			// set.
			if (Properties == null) { Properties = new List<String>(); }
			if (PropertySets == null) { PropertySets = new List<String>(); }
			if (!PropertyValue.HasValue)
			{
				PropertyValue = PropertyType.Both;
			}
		}


		[IgnoreDataMember]
		public Dictionary<string,string> CustomFieldParameters { get; set; }

		/// <summary>
		/// If the function modifies the object do so here.
		/// </summary>
		public virtual void UpdateResponseProperty(TrimMainObject tmo)
		{

		}

		[IgnoreDataMember]
		public BaseObjectTypes ParentTrimType { get; set; }

		[IgnoreDataMember]
		public string ParentId { get; set; }

		[IgnoreDataMember]
		public Action SetWarnings { get; set; }

	}

}
