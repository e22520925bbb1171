/*
 * Base for readers that expose a model type's values by name. A subclass fills a case-insensitive
 * name-to-delegate table once, during construction, and every lookup dispatches through that
 * table. The object-typed overloads cast to T so callers through IModelDataReader can use it. The
 * string overloads turn values into fixed text forms: Y/N, two decimals, yyyy-MM-dd and a padded
 * fuzzy date.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
    internal abstract class ModelDataReader<T> : IModelDataReader
    {
        public delegate object ReadPropertyDelegate(T model);

        public IContextBase Context { get; }

        public IReadOnlyDictionary<string, ReadPropertyDelegate> Mappings { get; }

        public ModelDataReader(IContext context)
        {
            var dictionary = new Dictionary<string, ReadPropertyDelegate>(StringComparer.CurrentCultureIgnoreCase);

            Context = context;
            // Mappings is set to the same dictionary that RegisterMappings fills, so registrations
            // are visible through it.
            Mappings = dictionary;

            // This runs inside the base constructor, before the subclass constructor body, so
            // overrides must not rely on subclass fields set there.
            RegisterMappings(dictionary);
        }

        protected abstract void RegisterMappings(Dictionary<string, ReadPropertyDelegate> mappings);

        public IEnumerable<string> PropertyNames => Mappings.Keys;

        public object GetPropertyValue(object model, string property_name, bool throw_if_not_found = true)
        {
            // A model of another type throws InvalidCastException here, before any null check.
            return GetPropertyValue((T)model, property_name, throw_if_not_found);
        }

        public object GetPropertyValue(T model, string property_name, bool throw_if_not_found = true)
        {
            // The message is logged before validation, so failing calls are logged too.
            Context.LogDebugMessage(LogLevel.Debug, $"Getting value of property '{property_name}'");

            if (model == null)
                throw new ArgumentNullException(nameof(model));

            // The lookup ignores case, so "number" finds a mapping registered as "Number".
            if (!Mappings.TryGetValue(property_name, out ReadPropertyDelegate read_property_method))
            {
                if (throw_if_not_found)
                    throw new Exception($"Could not find property '{property_name}'");

                // With throw_if_not_found false, an unknown name returns null, the same as a null
                // property value.
                return null;
            }

            return read_property_method(model);
        }

        public string GetPropertyValueAsString(object model, string property_name, bool throw_if_not_found = true)
        {
            return GetPropertyValueAsString((T)model, property_name, throw_if_not_found);
        }

        public string GetPropertyValueAsString(T model, string property_name, bool throw_if_not_found = true)
        {
            var value = GetPropertyValue(model, property_name, throw_if_not_found);
            if (value != null)
            {
                // Types not listed below, such as int, fall to the default case and return null.
                switch (value)
                {
                    case string value_as_string:
                        return value_as_string;

                    case bool value_as_bool:
                        return value_as_bool ? "Y" : "N";

                    case double value_as_double:
                        // The format rounds to two places using the current culture's decimal
                        // separator, e.g. 3.456 gives "3.46".
                        return value_as_double.ToString("0.00");

                    case decimal value_as_decimal:
                        return value_as_decimal.ToString("0.00");

                    case DateTime value_as_date_time:
                        // Only the date part is kept; the time of day is dropped.
                        return value_as_date_time.ToString("yyyy-MM-dd");

                    case SkyApi.Shared.Models.FuzzyDate value_as_fuzzy_date:
                        // Each missing part becomes one space, e.g. year 1990 with no month or day
                        // gives "1990  ". Present month and day are padded to two digits.
                        return (value_as_fuzzy_date.Y?.ToString() ?? " ") + (value_as_fuzzy_date.M?.ToString("00") ?? " ") + (value_as_fuzzy_date.D?.ToString("00") ?? " ");

                    case SkyApi.Shared.Models.Currency value_as_currency:
                        // A currency with no Value yields null.
                        return value_as_currency.Value?.ToString("0.00");

                    default:
                        break;
                }
            }

            return null;
        }
    }
}
