/*
 * Converts between bool and a short that uses 0 for false and -1 for true. ToBool treats any
 * nonzero value, such as 1, as true.
 */
namespace PriraTor.Connectors.RaisersEdge.Common
{
    internal static class VariantBool
    {
        public static bool ToBool(short short_value)
        {
            return short_value != 0;
        }

        public static short ToVariantBool(bool bool_value)
        {
            if (!bool_value)
            {
                return 0;
            }

            return -1;
        }
    }
}
