/*
 * Shared lookup logic for the connector's lookups: it defines the display format, output format
 * and result-cap settings, and then turns each entity into a name/value pair. Subclasses supply
 * only the entity type, the two default formats and LookupItemsAsync, which fetches the raw items.
 * LookupValuesAsync reads the settings and calls LookupItemsAsync. It fills each {Property}
 * placeholder by reflection, sorts by display name and converts HTTP 401/403 and other exceptions
 * into failed results instead of throwing.
 */
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.FinancialEdgeNxt.Service.Actions
{
	internal abstract class LookupProviderBase<TEntity> : ILookup
	{
		/// <summary>
		/// Keys under which the three lookup settings are stored; LookupValuesAsync reads them back
		/// by the same keys.
		/// </summary>
		private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
		private const string OUTPUT_VALUE_FORMAT = "OutputValueFormat";
		private const string MAX_RESULTS = "MaxResults";

		protected abstract string DefaultDisplayValueFormat { get; }
		protected abstract string DefaultOutputValueFormat { get; }

		protected Connector Connector { get; }

		public LookupProviderBase(Connector connector)
		{
			Connector = connector;
		}

		/// <summary>
		/// Registers the settings with the subclass defaults, so a lookup works unchanged unless a
		/// user edits the formats.
		/// </summary>
		public virtual bool SettingDefinitions(IContext context, ISettings lookup_settings)
		{
			lookup_settings.AddTextSetting(
				 DISPLAY_VALUE_FORMAT,
				 "Display Value Format",
				 $"Specify the format to use for the display value returned from the selected item (ie. \"{this.DefaultDisplayValueFormat}\")",
				 defaultValue: this.DefaultDisplayValueFormat);

			lookup_settings.AddTextSetting(
				 OUTPUT_VALUE_FORMAT,
				 "Output Value Format",
				 $"Specify the format to use for the output value returned from the selected item (ie. \"{this.DefaultOutputValueFormat}\")",
				 defaultValue: this.DefaultOutputValueFormat);

			// The setting is validated as an integer and defaults to "200", matching the fallback
			// used when it is read.
			lookup_settings.AddTextSetting(
				 MAX_RESULTS,
				 "Max Results",
				 $"Specify the maximum number of results that the lookup can return",
				 TextBoxValidations.Integer,
				 "200");

			return true;
		}

		public async Task<LookupValuesResult> LookupValuesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings lookup_settings, CancellationToken cancellation_token)
		{
			try
			{
				var display_format = lookup_settings[DISPLAY_VALUE_FORMAT].Value;
				var output_format = lookup_settings[OUTPUT_VALUE_FORMAT].Value;
				// If the stored text cannot be read as an integer, 200 is used.
				var max_results = lookup_settings[MAX_RESULTS].ValueAsInt32(200);

				context.LogDebugMessage(LogLevel.Verbose, $"Looking up {typeof(TEntity).Name} items");

				var result = await LookupItemsAsync(context, connection_settings, client_authorisation, lookup_settings, max_results).ConfigureAwait(false);

				context.LogDebugMessage(LogLevel.Verbose, $"Lookup returned {result.NonNull().Count()} result(s)");

				// Both formats are applied to the same item, so the shown name and the returned
				// value always come from one entity. Sorting is by the formatted name, not by any
				// entity property.
				var lookupValues = result.NonNull()
					.Select(item => new LookupValue
					{
						Name = ReplaceValueFormatPlaceholders(context, display_format, item),
						Value = ReplaceValueFormatPlaceholders(context, output_format, item)
					})
					.OrderBy(lookup_value => lookup_value.Name)
					.ToList();

				return new LookupValuesResult(StatusCodes.OK, lookupValues);
			}
			catch (HttpClientException ex) when (ex.StatusCode == "401")
			{
				context.LogException(LogLevel.Error, ex, true);
				return new LookupValuesResult(StatusCodes.Unauthorized, $"LookupValuesAsync Ex: {ex.Message}");
			}
			catch (HttpClientException ex) when (ex.StatusCode == "403")
			{
				context.LogException(LogLevel.Error, ex, true);
				return new LookupValuesResult(StatusCodes.Forbidden, $"LookupValuesAsync Ex: {ex.Message}");
			}
			catch (Exception ex)
			{
				context.LogException(LogLevel.Error, ex, true);
				return new LookupValuesResult(StatusCodes.Fail, $"LookupValuesAsync Ex: {ex.Message}");
			}
		}

		protected abstract Task<IEnumerable<TEntity>> LookupItemsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings lookup_settings, int max_results);

		/// <summary>
		/// Replaces each {Name} placeholder with that property's value on the item. For example,
		/// "{AccountNumber} - {Description}" with AccountNumber 1000 and Description Cash becomes
		/// "1000 - Cash". Text outside the braces is kept as written.
		/// </summary>
		private static string ReplaceValueFormatPlaceholders(IContextBase context, string value_format, object query_object)
		{
			// A null format is treated as empty, which gives an empty string rather than an
			// exception.
			string result = value_format ?? "";

			MatchEvaluator matchPropertyValue = match =>
			{
				string propertyName = match.Groups[1].Value;
				return GetObjectPropertyValueString(context, query_object, propertyName);
			};

			// The pattern captures everything between a brace pair that contains no closing brace.
			// The captured text is used as the property name.
			return Regex.Replace(result, @"\{([^\}]+)\}", matchPropertyValue, RegexOptions.IgnoreCase);
		}

		private static string GetObjectPropertyValueString(IContextBase context, object input_object, string property_name)
		{
			object value = null;
			try
			{
				// The '/' argument is passed through as the separator character for property_name.
				value = CommonFunctions.GetPropertyValue(input_object, property_name, '/');
			}
			catch (Exception ex)
			{
				// Failures are logged and swallowed, so one bad placeholder leaves value null
				// instead of failing the whole lookup.
				context.LogException(LogLevel.Error, ex, false);
			}
			if (value == null) { return null; }
			return value.ToString();
		}
	}
}
