/*
 * Reflection helpers that read values from objects by a dotted property path. GetPropertyValue
 * splits off the first segment, finds the matching public property through FindMembers, optionally
 * indexes into it, and recurses on the rest of the path. GetObjectPropertyValueString wraps it to
 * return text. Errors are logged at Debug level through the supplied context and turned into null
 * or an empty string instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Xero.Library
{
    internal static class XeroUtility
    {
        private static readonly char[] PROPERTY_DELIMITER = new[] { '.' };

        /// <summary>
        /// Gathers fields, methods and properties as requested, then keeps each member whose
        /// DataMember name equals filter_criteria ignoring case, or failing that, whose own name
        /// does. Each member is added at most once.
        /// </summary>
        internal static MemberInfo[] FindMembers(Type type, MemberTypes member_type, BindingFlags binding_attr, MemberFilter filter, object filter_criteria)
        {
            var members_found = new List<MemberInfo>();
            var members_to_check = new List<MemberInfo>();

            // FindMembers doesn't exist in .NET Standard so need to implement manually
            // https://github.com/dotnet/corefx/issues/34270
            if (member_type.HasFlag(MemberTypes.Field))
            {
                members_to_check.AddRange(type.GetFields(binding_attr));
            }
            if (member_type.HasFlag(MemberTypes.Method))
            {
                members_to_check.AddRange(type.GetMethods(binding_attr));
            }
            if (member_type.HasFlag(MemberTypes.Property))
            {
                members_to_check.AddRange(type.GetProperties(binding_attr));
            }

            foreach (var info in members_to_check)
            {
                // Check DataContract name
                var attributes = info.GetCustomAttributes(typeof(DataMemberAttribute), false) as DataMemberAttribute[];
                bool found = false;
                foreach (var attr in attributes)
                {
                    if (string.Equals(attr.Name, (string)filter_criteria, StringComparison.CurrentCultureIgnoreCase))
                    {
                        members_found.Add(info);
                        found = true;
                        break;
                    }
                }

                if (!found && string.Equals(info.Name, (string)filter_criteria, StringComparison.CurrentCultureIgnoreCase))
                {
                    members_found.Add(info);
                }
            }
            return members_found.ToArray();
        }

        /// <summary>
        /// Returns "" both when the value is null and when the lookup fails, so callers cannot tell
        /// the two apart.
        /// </summary>
        internal static string GetObjectPropertyValueString(IContextBase context, object input_object, string property_name)
        {
            try
            {
                object value = GetPropertyValue(context, input_object, property_name);
                if (value != null)
                {
                    return value.ToString();
                }
            }
            catch (Exception exception)
            {
                context.LogException(LogLevel.Debug, exception, false);
            }
            return "";
        }

        internal static object GetPropertyValue(IContextBase context, object input_object, string property_path)
        {
            if (input_object == null) return null;

            try
            {
                // For example, with "Contacts[2].Name" the token is "Contacts[2]", property_name
                // is "Contacts", index is "2", and next_path becomes "Name".
                string token = property_path.Split(PROPERTY_DELIMITER).FirstOrDefault();
                string property_name = Regex.Match(token, @"^[^\[]+").Value;
                // Only a run of digits in brackets at the end of the token counts as an index.
                // "Items[x]" yields no index, and the bracketed text is ignored.
                string index = Regex.Match(token, @"(?<=\[)\d+(?=\]$)").Value;
                string next_path = property_path.Substring(token.Length);
                next_path = next_path.TrimStart(PROPERTY_DELIMITER);
                // DeclaredOnly excludes properties inherited from base classes, so path segments
                // naming them resolve to null.
                const BindingFlags FlagsAll = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
                MemberInfo[] mis = FindMembers(input_object.GetType(), MemberTypes.Property, FlagsAll, Type.FilterNameIgnoreCase, property_name);
                if (mis?.Any() == true)
                {
                    // When several properties match, the first one found is used.
                    var member_value = (mis[0] as PropertyInfo)?.GetValue(input_object, null);

                    // Was an index specified
                    if (member_value != null && !string.IsNullOrEmpty(index))
                    {
                        // Find indexed value
                        int index_val = int.Parse(index);
                        // An out-of-range index gives null through ElementAtOrDefault, which stops
                        // the recursion below.
                        member_value = ((IEnumerable<object>)member_value).ElementAtOrDefault(index_val);
                    }

                    // A null value at any step ends the walk and is returned as it is.
                    if (member_value != null && !string.IsNullOrEmpty(next_path))
                    {
                        // Recursively get properties 
                        member_value = GetPropertyValue(context, member_value, next_path);
                    }
                    return member_value;
                }
            }
            catch (Exception exception)
            {
                // Failures such as indexing a value that is not enumerable throw a cast error;
                // they are logged at Debug and reported as null.
                context.LogException(LogLevel.Debug, exception, false);
            }

            return null;
        }
    }
}
