/*
 * Attribute holding a route Path and an IsGet flag.
 */
using System;

namespace IXVEVO.GARROLOR.ServiceModel
{
	public class MainActionRouteAttribute : System.Attribute
	{
		public MainActionRouteAttribute()
		{
			Path = null;
		}

		public MainActionRouteAttribute(string path)
		{
			Path = path;
		}

		/// <summary>
		/// A call with one string argument selects the single-parameter constructor, and IsGet
		/// stays false either way.
		/// </summary>
		public MainActionRouteAttribute(string path, bool isGet = false, bool returnsContent = false)
		{
			Path = path;
			IsGet = isGet;
		}

		public string Path { get; set; }
		public bool IsGet { get; set; }
	}
}
