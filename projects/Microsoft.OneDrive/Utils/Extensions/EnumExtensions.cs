using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace PriraTor.Connectors.Microsoft.OneDrive.Utils.Extensions
{
    /// <summary>
    /// Reads the [Display] attribute of an enum value.
    /// </summary>
    internal static class EnumExtensions
    {
        /// <summary>
        /// The Display name, or the value's own name when it has none.
        /// </summary>
        public static string GetDisplayName(this Enum value)
        {
            return GetDisplay(value)?.GetName() ?? value.ToString();
        }

        /// <summary>
        /// The Display description, or the value's own name when it has none.
        /// </summary>
        public static string GetDisplayDescription(this Enum value)
        {
            return GetDisplay(value)?.GetDescription() ?? value.ToString();
        }

        static DisplayAttribute GetDisplay(Enum value)
        {
            return value.GetType().GetField(value.ToString())?.GetCustomAttribute<DisplayAttribute>(false);
        }
    }
}
