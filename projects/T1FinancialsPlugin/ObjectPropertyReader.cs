/*
 * Keeps a case-insensitive table from property names to getter delegates for objects of type T.
 * The subclass fills the table once in RegisterMappings during construction. Values are read
 * through the table either raw or as strings in fixed invariant-culture formats.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace T1FinancialsPlugin
{
    abstract class ObjectPropertyReader<T>
    {
        /// <summary>
        /// Uses a case-insensitive comparer, so "account number" finds the "Account Number" entry.
        /// </summary>
        private readonly Dictionary<string, ReadPropertyDelegate> _mappings;

        /// <summary>
        /// Runs from the base constructor, before any subclass constructor body, so implementations
        /// should only add entries. Adding two names that differ only in case throws, because the
        /// table ignores case.
        /// </summary>
        protected abstract void RegisterMappings(Dictionary<string, ReadPropertyDelegate> mappings);

        protected delegate object ReadPropertyDelegate(T obj);

        protected ObjectPropertyReader()
        {
            _mappings = new Dictionary<string, ReadPropertyDelegate>(StringComparer.InvariantCultureIgnoreCase);

            RegisterMappings(_mappings);
        }

        /// <summary>
        /// An unknown name throws an Exception naming the property, so a misspelt placeholder fails
        /// the whole call.
        /// </summary>
        public object GetPropertyValue(T obj, string property_name)
        {
            if (_mappings.TryGetValue(property_name, out var mapping))
                return mapping(obj);

            throw new Exception($"Could not find property '{property_name}'");
        }

        /// <summary>
        /// A null value gives null. Booleans become "Y" or "N", DateTime becomes "yyyy-MM-dd", and
        /// float, double and decimal get two decimal places, so 3.14159 gives "3.14". The integer
        /// types give plain digits with no group separators, so 12345 gives "12345". Any other type
        /// uses its own ToString.
        /// </summary>
        public string GetPropertyValueAsString(T obj, string property_name)
        {
            var propertyValue = GetPropertyValue(obj, property_name);
            if (propertyValue != null)
            {
                switch (propertyValue)
                {
                    case string value:
                        return value;

                    case bool value:
                        return value == true ? "Y" : "N";

                    case DateTime value:
                        return value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                                                                        
                    case float value:
                        return value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);

                    case double value:
                        return value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);

                    case decimal value:
                        return value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);


                    case Int16 value:
                        return value.ToString("0", System.Globalization.CultureInfo.InvariantCulture);

                    case UInt16 value:
                        return value.ToString("0", System.Globalization.CultureInfo.InvariantCulture);


                    case Int32 value:
                        return value.ToString("0", System.Globalization.CultureInfo.InvariantCulture);

                    case UInt32 value:
                        return value.ToString("0", System.Globalization.CultureInfo.InvariantCulture);


                    case Int64 value:
                        return value.ToString("0", System.Globalization.CultureInfo.InvariantCulture);

                    case UInt64 value:
                        return value.ToString("0", System.Globalization.CultureInfo.InvariantCulture);

                    default:
                        return propertyValue.ToString();
                }
            }

            return null;
        }

        /// <summary>
        /// Returns a new list of the names with the casing they were registered with, so callers
        /// cannot change the table through it.
        /// </summary>
        public IEnumerable<string> PropertyNames => _mappings.Keys.ToList();
    }
}
