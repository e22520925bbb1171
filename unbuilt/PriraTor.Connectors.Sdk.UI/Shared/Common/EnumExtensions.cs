using System;
using System.Linq;
using System.Reflection;
using System.ComponentModel.DataAnnotations;

namespace PriraTor.Connectors.Sdk.UI.Shared.Common
{
    /// <summary>
    /// Provides extension methods for various Enum types.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Gets the name of the enum value.
        /// Names are taken from the "Display" attribute.
        /// If the attribute is not specified, null is returned.
        /// </summary>
        /// <param name="enumValue">The enum value this extension is being applied to.</param>
        /// <returns>The name as defined in the "Display" attribute, or null.</returns>
        public static string GetDisplayName(this Enum enumValue)
        {
            var enumType = enumValue.GetType();
            // GetType never returns null, so this check never succeeds.
            if (enumType == null)
            {
                return null;
            }
            var memInfo = enumType.GetMember(enumValue.ToString());
            if (memInfo == null)
            {
                return null;
            }
            // First throws on an empty array, so the null check after it does not protect against
            // an empty result.
            var memberInfo = memInfo.First();
            if (memberInfo == null)
            {
                return null;
            }

            var displayAttribute = (DisplayAttribute)memberInfo.GetCustomAttribute(typeof(DisplayAttribute), false);

            // A missing Display attribute gives null. A present attribute gives its Name, resolved
            // through any resource type it names.
            return displayAttribute?.GetName();
        }
    }
}
