/*
 * Converts nullable database values and hex text. The RowValue methods map DBNull to null or
 * DateTime.MinValue and otherwise unbox the value. The hex methods encode and decode through
 * ASCII.
 */
using System;
using System.Text;

namespace NorraTo
{
    public static class Conversion
    {
        public static string BoolToStr(bool? Value, string EmptyResult, string TrueResult, string FalseResult)
        {
            if (Value == null)
                return EmptyResult;
            else
                if (Value.Value == true)
                return TrueResult;
            else
                return FalseResult;
        }
        public static bool? RowValueToBool(object RowValue)
        {
            // Unboxing needs the exact type, so any value that is not a boxed bool throws
            // InvalidCastException.
            if (RowValue is System.DBNull)
                return null;
            else
                return (bool)RowValue;
        }
        public static DateTime RowValueToDateTime(object RowValue)
        {
            // DateTime.MinValue is the empty marker that DateTimeHelper.IsEmpty recognizes.
            if (RowValue is System.DBNull)
                return DateTime.MinValue;
            else
                return (DateTime)RowValue;
        }
        public static decimal? RowValueToDecimal(object RowValue)
        {
            if (RowValue is System.DBNull)
                return null;
            else
                return (decimal)RowValue;
        }

        public static string BytesToHexString(this byte[] Bytes)
        {
            string LResult = "";
            // Each byte becomes two lower-case digits, e.g. {0x0A, 0xFF} gives 0aff; an empty
            // array gives an empty string.
            foreach (byte B in Bytes)
                LResult += B.ToString("x2");

            return LResult;
        }
        public static string StringToHexString(this string Text)
        {
            return Encoding.ASCII.GetBytes(Text).BytesToHexString();
        }

        public static byte[] HexStringToBytes(this string HexString)
        {
            // Each pair of digits, upper or lower case, becomes one byte; with an odd length the
            // final Substring throws.
            byte[] LResult = new byte[HexString.Length / 2];
            for (int i = 0; i <= HexString.Length - 1; i += 2)
            {
                byte MyByte = System.Convert.ToByte(HexString.Substring(i, 2), 16);
                LResult[i / 2] = MyByte;
            }
            return LResult;
        }
        public static string HexStringToString(this string HexString)
        {
            byte[] Bytes = HexStringToBytes(HexString);

            return Encoding.ASCII.GetString(Bytes);
        }

    }
}
