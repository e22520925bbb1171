/*
 * Base for the per-type lookup queries: it holds the logger, the API client factory and the model
 * reader, and formats a matched object into a LookupResult.
 */
using System;
using System.Text.RegularExpressions;

using Microsoft.Extensions.Logging;

using PriraTor.Connectors.RaisersEdgeNxt.Client;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
	internal abstract class ObjectQueryProvider<T>
	{
		protected ILogger Logger { get; }
		public ApiClientFactory ClientFactory { get; }
		public string QueryObjectType { get; }
		public ModelDataReader<T> ModelReader { get; }

		public ObjectQueryProvider(
			ILogger logger,
			ApiClientFactory client_factory,
			string query_object_type,
			ModelDataReader<T> model_reader
		)
		{
			Logger = logger;
			ClientFactory = client_factory;
			QueryObjectType = query_object_type;
			ModelReader = model_reader;
		}

		/// <summary>
		/// Each "{Name}" in a format is replaced by the reader's string for that property, so
		/// "{Name} ({Id})" becomes the name followed by the id in brackets. An unknown name throws,
		/// and a null format throws from Regex.Replace.
		/// </summary>
		public LookupResult FormatLookupResult(T item, LookupQuery query)
		{
			MatchEvaluator evaluator = match => GetPropertyValueAsString(item, match.Groups[1].Value);
			return new LookupResult()
			{
				DisplayValue = Regex.Replace(query.DisplayValueFormat, "\\{([^\\}]+)\\}", evaluator, RegexOptions.IgnoreCase),
				HiddenValue = Regex.Replace(query.HiddenValueFormat, "\\{([^\\}]+)\\}", evaluator, RegexOptions.IgnoreCase)
			};
		}

		public string GetPropertyValueAsString(T model, string property_name)
		{
			// A null model gives null here, before the reader, whose own method throws on null.
			if (model==null)
			{
				return null;
			}
			return ModelReader.GetPropertyValueAsString(model, property_name, true);
		}
	}
}
