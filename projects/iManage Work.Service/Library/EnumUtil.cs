/*
 * Converts in both directions between enum values and the strings given by their EnumMember
 * attributes, using reflection over the enum's fields.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.iManageWork.Library
{
    public static class EnumUtil
    {
        /// <summary>
        /// The member read must carry exactly one EnumMember attribute, because Single throws on
        /// zero or several. An empty nullable returns null.
        /// </summary>
        public static string ToEnumString<T>(T? type) where T : struct
        {
            if (type.HasValue)
            {
                Type type1 = typeof(T);
                string name = Enum.GetName(type1, type);
                return (type1.GetField(name).GetCustomAttributes(typeof(EnumMemberAttribute), inherit: true).Cast<EnumMemberAttribute>().Single()).Value;
            }
            else
                return null;
        }

        /// <summary>
        /// Scans members in declaration order and returns the first whose EnumMember value equals
        /// str exactly. No match gives null, and every member scanned needs the attribute.
        /// </summary>
        public static T? ToNullableEnum<T>(string str) where T : struct
        {
            Type t = typeof(T);

            foreach (string name in Enum.GetNames(t))
            {
                if ((t.GetField(name).GetCustomAttributes(typeof(EnumMemberAttribute), inherit: true).Cast<EnumMemberAttribute>().Single()).Value == str)
                {
                    return (T)Enum.Parse(t, name);
                }
            }

            return null;
        }
    }
}
