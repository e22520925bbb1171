/*
 * Swaps one chosen Guid for another value, returning object so the replacement may be null or a
 * different type. ReplaceEmptyWithNull maps Guid.Empty to null.
 */
using System;

namespace NorraTo
{
    public static class GuidHelpers
    {
        public static object Replace(this Guid Value, Guid ReplaceValue, object ReplaceWith)
        {
            if (Value == ReplaceValue)
                return ReplaceWith;
            else
                return Value;
        }
        public static object ReplaceEmpty(this Guid Value, object ReplaceWith)
        {
            return Replace(Value, System.Guid.Empty, ReplaceWith);
        }
        public static object ReplaceEmptyWithNull(this Guid Value)
        {
            return ReplaceEmpty(Value, null);
        }
    }
}
