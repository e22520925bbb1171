/*
 * Turns hex text into bytes, two digits per byte with the high nibble first, after adjusting a
 * trailing '>'.
 */
using System;
namespace A
{
    internal static class ZTC
    {
        public static byte[] A(string hexText)
        {
            // At odd length, trailing '>' characters are dropped, so "4A>" gives "4A". At even
            // length ending in '>', every '>' becomes '0', so "4A5>" gives "4A50".
            if (hexText.Length % 2 == 1)
            {
                hexText = hexText.TrimEnd(new char[] {'>'});
            }
            else
            {
                if (hexText.Length > 0 && hexText[hexText.Length - 1] == '>')
                {
                    hexText = hexText.Replace('>', '0');
                }
            }
            return ToBytes(hexText);
        }
        
        private static byte[] ToBytes(string hexText)
        {
            if (hexText.Length % 2 == 1)
            {
                throw new Exception(BVC.B(29318));
            }
            byte[] bytes = new byte[hexText.Length >> 1];
            int index = 0;
            while (index < hexText.Length >> 1)
            {
                bytes[index] = (byte)((C(hexText[index << 1]) << 4) + C(hexText[(index << 1) + 1]));
                index++;
            }
            return bytes;
        }
        
        public static int C(char digit)
        {
            int code = (int)digit;
            // Digits below 58 lose 48, uppercase letters lose 55 and lowercase letters lose 87, so
            // 'b' and 'B' both give 11.
            return code - ((code < 58) ? 48 : ((code < 97) ? 55 : 87));
        }
    }
}
