/*
 * A plain settings holder for route defaults: names, a Razor template, sort and property
 * selections, a page size and display options. It carries no serialization attributes.
 */
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
	public class RouteDefaults
	{
		public string Name { get; set; }

		public string ModelName { get; set; }

		public string ApplyTo { get; set; }

		public string q { get; set; }

		public string RazorTemplate { get; set; }

		public string sortBy { get; set; }

		public string[] propertySet { get; set; }

		public string[] properties { get; set; }

		public StringDisplayType? stringDisplayType { get; set; }

		public int pageSize { get; set; }

		public PropertyType PropertyValue { get; set; }

		public bool includePropertyDefs { get; set; }
	}
}
