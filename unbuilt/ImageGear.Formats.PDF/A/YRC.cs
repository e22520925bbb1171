/*
 * Decodes Ascii85 text into bytes. Digits from '!' to 'u' are gathered five at a time into a
 * 32-bit value and written as four big-endian bytes, 'z' stands for a group of four zero bytes,
 * and whitespace is skipped. A final partial group is padded with the highest digit and shortened
 * on output. Malformed input raises FormatException.
 */
using System;
using System.IO;

namespace A
{
	internal static class YRC
	{
		private const char MinDigit = '!';

		private const char MaxDigit = 'u';

		/// <summary>
		/// Place values of the five digits in a group, 85^4 down to 85^0.
		/// </summary>
		private static readonly uint[] Powers = new uint[5] { 52200625u, 614125u, 7225u, 85u, 1u };

		public static byte[] D(string text)
		{
			if (text == null)
			{
				throw new ArgumentNullException(FTC.B(28929));
			}
			byte[] result;
			using (MemoryStream memoryStream = new MemoryStream(text.Length * 4 / 5))
			{
				int count = 0;
				uint value = 0u;
				bool endMarker = false;
				foreach (char c in text)
				{
					// After '~' the next character must be '>'; the pair is consumed and decoding
					// continues with whatever follows.
					if (endMarker)
					{
						if (c != '>')
						{
							throw new FormatException(FTC.B(28944));
						}
						endMarker = false;
						continue;
					}
					// 'z' is accepted only between groups, where value is 0. Inside a group it
					// falls through to the error below because it lies above 'u'.
					if (c == 'z' && count == 0)
					{
						WriteGroup(memoryStream, value, 0);
						continue;
					}
					// Each digit adds (c - 33) times its place value. The multiply and add are
					// checked, so a group above uint.MaxValue, such as "uuuuu", becomes a
					// FormatException.
					if (c >= '!' && c <= 'u')
					{
						try
						{
							checked
							{
								value += Powers[count] * (uint)(c - 33);
							}
						}
						catch (OverflowException inner)
						{
							throw new FormatException(FTC.B(29015), inner);
						}
						if (++count == 5)
						{
							WriteGroup(memoryStream, value, 0);
							count = 0;
							value = 0u;
						}
						continue;
					}
					if (!IsWhitespace(c))
					{
						if (c == '~')
						{
							endMarker = true;
							continue;
						}
						throw new FormatException(FTC.B(28944));
					}
				}
				// A single leftover digit cannot encode a byte and is rejected. Two to four digits
				// are padded with 84 ('u') and written with 5 - count bytes dropped; for example,
				// three digits give padding 2 and two output bytes.
				if (count == 1)
				{
					throw new FormatException(FTC.B(29177));
				}
				if (count > 1)
				{
					for (int j = count; j < 5; j++)
					{
						try
						{
							checked
							{
								value += 84 * Powers[j];
							}
						}
						catch (OverflowException inner2)
						{
							throw new FormatException(FTC.B(29015), inner2);
						}
					}
					WriteGroup(memoryStream, value, 5 - count);
				}
				result = memoryStream.ToArray();
			}
			return result;
		}

		/// <summary>
		/// Treats NUL as whitespace alongside space, tab, newline, carriage return and form feed.
		/// </summary>
		private static bool IsWhitespace(char c)
		{
			if (c != ' ' && c != '\t' && c != '\n' && c != '\r' && c != '\f' && c != 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the most significant byte first and stops early by padding: 3 writes one byte, 2
		/// writes two, 1 writes three, and 0 writes all four.
		/// </summary>
		private static void WriteGroup(Stream stream, uint value, int padding)
		{
			stream.WriteByte((byte)(value >> 24));
			if (padding == 3)
			{
				return;
			}
			stream.WriteByte((byte)(value >> 16));
			if (padding != 2)
			{
				stream.WriteByte((byte)(value >> 8));
				if (padding != 1)
				{
					stream.WriteByte((byte)value);
				}
			}
		}
	}
}
