/*
 * Converts hexadecimal text to bytes after normalizing a trailing '>' so the digit count is even.
 */
using System;

namespace A
{
	internal static class ZRC
	{
		/// <summary>
		/// An odd length trims every trailing '&gt;', so "AB&gt;" becomes "AB". An even length
		/// ending in '&gt;' replaces each '&gt;' with '0', so "4&gt;" becomes "40". A leftover odd
		/// count such as "ABC" makes ParseHex throw.
		/// </summary>
		public static byte[] A(string hex)
		{
			if (hex.Length % 2 == 1)
			{
				hex = hex.TrimEnd(new char[1] { '>' });
			}
			else if (hex.Length > 0 && hex[hex.Length - 1] == '>')
			{
				hex = hex.Replace('>', '0');
			}
			return ParseHex(hex);
		}

		private static byte[] ParseHex(string hex)
		{
			if (hex.Length % 2 == 1)
			{
				throw new Exception(FTC.B(29300));
			}
			byte[] array = new byte[hex.Length >> 1];
			for (int i = 0; i < hex.Length >> 1; i++)
			{
				// Combines each pair with the high digit first; for example, "1F" gives 1 * 16 +
				// 15 = 31.
				array[i] = (byte)((C(hex[i << 1]) << 4) + C(hex[(i << 1) + 1]));
			}
			return array;
		}

		/// <summary>
		/// Subtracts 48 for '0'-'9', 55 for 'A'-'F' and 87 for 'a'-'f', so 'F' and 'f' both give
		/// 15. Only these ranges map into 0 to 15.
		/// </summary>
		public static int C(char digit)
		{
			int num = digit;
			return num - ((num >= 58) ? ((num >= 97) ? 87 : 55) : 48);
		}
	}
}
