using System;
using PriraTor.Connectors.Shared.Core;

namespace PriraTor.Connectors.VelviNix.Financials
{
    internal static class StringExtensions
    {
        /// <summary>
        /// The enum value whose description is this text.
        /// </summary>
        public static TEnum GetValue<TEnum>(this string description) where TEnum : struct, Enum => EnumUtil.GetValue<TEnum>(description);
    }
}
