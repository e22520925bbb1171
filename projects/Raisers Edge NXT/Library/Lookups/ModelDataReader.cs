/*
 * Maps property names to accessor delegates for one model type and turns the values read into
 * strings for lookup output. Derived readers fill the table in RegisterMappings. Query providers
 * then read values by name, both to match them against a value and to substitute format
 * placeholders.
 */
using System;
using System.Collections.Generic;

using Microsoft.Extensions.Logging;

using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{

	internal abstract class ModelDataReader<T> : IModelDataReader
	{
		public delegate object ReadPropertyDelegate(T model);

		public ModelDataReader(
			ILogger logger
		)
		{
			// Keys compare case-insensitively, so "number" finds "Number"; Add throws on a
			// duplicate name during construction.
			var mappings = new Dictionary<string, ReadPropertyDelegate>(StringComparer.CurrentCultureIgnoreCase);

			Logger = logger;
			Mappings = mappings;
			// Runs from the base constructor before any derived constructor body, so overrides
			// should use only the dictionary passed in.
			RegisterMappings(mappings);
		}


		protected abstract void RegisterMappings(Dictionary<string, ReadPropertyDelegate> mappings);

		protected ILogger Logger { get; }
		public IReadOnlyDictionary<string, ReadPropertyDelegate> Mappings { get; }

		public IEnumerable<string> PropertyNames
		{
			get { return Mappings.Keys; }
		}

		public object GetPropertyValue(object model, string property_name, bool throw_if_not_found = true)
		{
			return GetPropertyValue((T)model, property_name, throw_if_not_found);
		}

		public object GetPropertyValue(T model, string property_name, bool throw_if_not_found=true)
		{
			Logger.LogInformation("Getting value of property '" + property_name + "'");
			if (model == null)
			{
				throw new ArgumentNullException(nameof(model));
			}
			// An unmapped name throws by default; with throw_if_not_found false it yields null,
			// which the string overload passes on as null.
			if (!Mappings.TryGetValue(property_name, out var del))
			{
				if (throw_if_not_found)
				{
					throw new Exception($"Could not find property '{property_name}'");
				}
				else
				{
					return null;
				}
			}
			return del(model);
		}

		public string GetPropertyValueAsString(
			object model,
			string property_name,
			bool throw_if_not_found = true
		)
		{
			return GetPropertyValueAsString((T)model, property_name, throw_if_not_found);
		}

		public string GetPropertyValueAsString(
			T model,
			string property_name,
			bool throw_if_not_found = true
		)
		{
			object value = GetPropertyValue(model, property_name, throw_if_not_found);
			if (value != null)
			{
				// Types not listed here, such as an int, fall through and give null. Numbers get
				// two decimals in the current culture, so 1.5 becomes "1.50" where the separator
				// is a dot; bool true gives "Y".
				switch (value)
				{
					case string s:
						return s;
					case bool b:
						return b ? "Y" : "N";
					case Currency cur:
						// A Currency with no Value gives null.
						return cur.Value?.ToString("0.00");
					case DateTime dt:
						return dt.ToString("yyyy-MM-dd");
					case double d:
						return d.ToString("0.00");
					case decimal dec:
						return dec.ToString("0.00");
					case FuzzyDate fd:
						// Each missing part becomes a single space. Present month and day are padded
						// to two digits, so Y=2020, M=3, D=null gives "202003 ".
						string sy = fd.Y?.ToString() ?? " ";
						string sm = fd.M?.ToString("00") ?? " ";
						string sd = fd.D?.ToString("00") ?? " ";
						return sy + sm + sd;
				}
			}
			return null;
		}
	}
}
