using System;
using System.ComponentModel;
using System.Linq;

namespace PriraTor.Connectors.Shared.Core
{
    /// <summary>
    /// Enum values by their [Description] text, the form that list settings and upload fields store.
    /// </summary>
    internal static class EnumUtil
    {
        /// <summary>
        /// The value's [Description] text, or its name where it has none.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            var description = value.GetType().GetField(value.ToString())?
                .GetCustomAttributes(typeof(DescriptionAttribute), false)
                .OfType<DescriptionAttribute>()
                .FirstOrDefault();

            return description?.Description ?? value.ToString();
        }

        /// <summary>
        /// The value whose description or name matches the text, case ignored; ArgumentException when none does.
        /// </summary>
        public static T GetValue<T>(string description) where T : struct, Enum
        {
            if (TryGetValue(description, out T value))
                return value;

            throw new ArgumentException($"'{description}' is not a {typeof(T).Name} value", nameof(description));
        }

        public static bool TryGetValue<T>(string description, out T value) where T : struct, Enum
        {
            foreach (T candidate in Enum.GetValues(typeof(T)))
            {
                if (string.Equals(candidate.GetDescription(), description, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(candidate.ToString(), description, StringComparison.OrdinalIgnoreCase))
                {
                    value = candidate;
                    return true;
                }
            }

            value = default;
            return false;
        }
    }
}
