using System;
using System.Collections.Generic;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// For the converters only.  Holds the property sets and specific properties to convert.
	/// </summary>
	public class PropertyConversionRequest : IBaseMainObjectRequest
	{
		/// <summary>
		/// These are the same selection lists as on a request, so a converter can use them without
		/// a full request object.
		/// </summary>
		public List<String> PropertySets { get; set; }

		public List<String> Properties { get; set; }

		public BaseObjectTypes TrimType { get; set; }

	}
}
