/*
 * Reads a PostScript-style CMap from a stream and builds a DSC from it. Parse pulls tokens one at
 * a time from ReadToken, which returns integers, doubles, strings, byte arrays from hex strings,
 * lists, dictionaries, CMapName or CMapOperator objects, or null at end of stream. Operators that
 * open a mapping block take their entry count from the token just before them, so Parse always
 * keeps the previous token. Hex codes are turned into text by DecodeString and walked through
 * ranges with Increment and Compare. A CMap named before UseCMap is opened from the CMap folder
 * and parsed recursively with the same parser.
 */
using System.IO;
using System.Text;
using System;
using System.Globalization;
using System.Collections.Generic;

namespace A {
	internal class CMapParser {
		private static string BeginCodespaceRange = FTC.B(1347);

		private static string BeginBfChar = FTC.B(1386);


		private static string BeginBfRange = FTC.B(1409);

		private static string BeginCidChar = FTC.B(1434);

		private static string BeginCidRange = FTC.B(1459);

		private static string UseCMap = FTC.B(1486);

		private static string EndCodespaceRange = FTC.B(1501);

		private static string EndBfChar = FTC.B(1536);

		private static string EndBfRange = FTC.B(1555);

		private static string EndCidChar = FTC.B(1576);

		private static string EndCidRange = FTC.B(1597);

		private static string WModeKey = FTC.B(1620);

		private static string CMapNameKey = FTC.B(1631);

		private static string CMapVersionKey = FTC.B(1648);

		private static string CMapTypeKey = FTC.B(1671);

		private static string RegistryKey = FTC.B(245);

		private static string OrderingKey = FTC.B(228);

		private static string SupplementKey = FTC.B(1688);

		private static string DictEndMarker = FTC.B(1709);

		private static string ArrayEndMarker = FTC.B(1714);

		/// <summary>
		/// Scratch space for every hex-string read, holding at most 512 decoded bytes; because it
		/// is an instance field shared by all calls, one parser must not read two streams at once.
		/// </summary>
		private byte[] hexBuffer = new byte[512];

		/// <summary>
		/// Tokens that are neither operators nor names, such as numbers, strings and hex codes, are
		/// only remembered in previous so that the next operator can use them as its operand;
		/// cmapFolder is used only to resolve UseCMap references.
		/// </summary>
		public DSC Parse(string cmapFolder, Stream input)
		{
			Stream stream = input;
			DSC ret = new DSC();
			object previous = null;
			object obj = null;
			while ((obj = ReadToken(stream)) != null)
			{
				if (obj is CMapOperator)
				{
					CMapOperator operator0 = (CMapOperator)obj;
					if (operator0.Name.Equals(UseCMap))
					{
						// The name token read just before UseCMap gives the file to load.
						// GetCMapPath resolves it against cmapFolder and refuses paths outside it,
						// and the nested CMap is parsed before its result is passed to ret.X.
						CMapName enc = (CMapName)previous;
						using (Stream stream2 = new FileStream(GetCMapPath(cmapFolder, enc.Value), FileMode.Open, FileAccess.Read))
						{
							DSC other = this.Parse(cmapFolder, stream2);
							ret.X(other);
						}
					}
					else if (operator0.Name.Equals(BeginCodespaceRange))
					{
						// The count comes from the integer token just before the operator.
						// Reaching EndCodespaceRange before the count is used up stops the loop
						// early, and any other operator throws. Each entry is a start hex code
						// followed by an end hex code.
						int num = (int)previous;
						for (int i = 0; i < num; i++)
						{
							object obj3 = this.ReadToken(stream);
							if (obj3 is CMapOperator)
							{
								if (((CMapOperator)obj3).Name.Equals(EndCodespaceRange))
								{
									break;
								}
								throw new IOException(FTC.B(498) + ((CMapOperator)obj3).Name);
							}
							byte[] start = (byte[])obj3;
							byte[] end = (byte[])this.ReadToken(stream);
							BSC range = new BSC();
							range.Start = start;
							range.End = end;
							ret.W(range);
						}
					}
					else if (operator0.Name.Equals(BeginBfChar))
					{
						int num2 = (int)previous;
						for (int j = 0; j < num2; j++)
						{
							object obj4 = this.ReadToken(stream);
							if (obj4 is CMapOperator)
							{
								if (((CMapOperator)obj4).Name.Equals(EndBfChar))
								{
									break;
								}
								throw new IOException(FTC.B(613) + ((CMapOperator)obj4).Name);
							}
							// A bfchar destination may be a hex string, which is decoded by
							// DecodeString, or a name, whose text is stored as it is.
							byte[] num3 = (byte[])obj4;
							obj4 = this.ReadToken(stream);
							if (obj4 is byte[])
							{
								byte[] bytes = (byte[])obj4;
								string unicode = this.DecodeString(bytes);
								ret.T(num3, unicode);
							}
							else if (obj4 is CMapName)
							{
								ret.T(num3, ((CMapName)obj4).Value);
							}
							else
							{
								throw new IOException(FTC.B(712) + obj4);
							}
						}
					}
					else if (operator0.Name.Equals(BeginBfRange))
					{
						int count = (int)previous;
						for (int n = 0; n < count; n++)
						{
							object obj5 = ReadToken(stream);
							if (obj5 is CMapOperator)
							{
								if (((CMapOperator)obj5).Name.Equals(EndBfRange))
								{
									break;
								}
								throw new IOException(FTC.B(856) + ((CMapOperator)obj5).Name);
							}
							// src and srcCopy are stepped in place with Increment, so the byte
							// arrays that came from the tokens are changed as the range is walked.
							byte[] src = (byte[])obj5;
							byte[] dst = (byte[])ReadToken(stream);
							obj5 = ReadToken(stream);
							List<byte[]> list = null;
							byte[] srcCopy = null;
							// The destination is either a single hex code that is incremented for
							// each source code, or an array that gives one destination per code.
							// Once the array runs out, its last element is reused.
							if (obj5 is List<object>)
							{
								list = ((List<object>)obj5).ConvertAll(o => (byte[])o);
								srcCopy = list[0];
							}
							else
							{
								srcCopy = (byte[])obj5;
							}
							string unicode = null;
							int listIndex = 0;
							bool eof = false;
							// The end check runs before the mapping, so the code equal to dst is
							// still mapped; Compare also returns 1 for equal arrays. Example: src
							// <0041>, dst <0043> and destination <0061> map 0041, 0042 and 0043 to
							// the texts of 0061, 0062 and 0063.
							while (!eof)
							{
								if (Compare(src, dst) >= 0)
								{
									eof = true;
								}
								unicode = DecodeString(srcCopy);
								ret.T(src, unicode);
								Increment(src);
								if (list == null)
								{
									Increment(srcCopy);
								}
								else
								{
									listIndex++;
									if (listIndex < list.Count)
									{
										srcCopy = list[listIndex];
									}
								}
							}
						}
					}
					else if (operator0.Name.Equals(BeginCidChar))
					{
						int count = (int)previous;
						for (int n = 0; n < count; n++)
						{
							object obj5 = ReadToken(stream);
							if (obj5 is CMapOperator)
							{
								if (((CMapOperator)obj5).Name.Equals(EndCidChar))
								{
									break;
								}
								throw new IOException(FTC.B(959) + ((CMapOperator)obj5).Name);
							}
							// In a cidchar entry the hex code is decoded to text and stored
							// against the CID integer that follows it.
							byte[] src = (byte[])obj5;
							int code = (int)ReadToken(stream);
							string unicode = DecodeString(src);
							ret.U(code, unicode);
						}
					}
					else if (operator0.Name.Equals(BeginCidRange))
					{
						int count = (int)previous;
						for (int k = 0; k < count; k++)
						{
							object obj5 = ReadToken(stream);
							if (obj5 is CMapOperator)
							{
								if (((CMapOperator)obj5).Name.Equals(EndCidRange))
								{
									break;
								}
								throw new IOException(FTC.B(1060) + ((CMapOperator)obj5).Name);
							}
							byte[] firstCode = (byte[])obj5;
							int startRange = this.ToInt(firstCode);
							byte[] lastCode = (byte[])ReadToken(stream);
							int endRange = this.ToInt(lastCode);
							int cmapValue = (int)ReadToken(stream);
							// Codes of one or two bytes are passed to ret.V as a char range
							// together with the first CID. Longer codes are expanded here, one CID
							// per code up to lastValue, so a span of three codes starting at CID 5
							// assigns CIDs 5, 6 and 7.
							if (firstCode.Length <= 2 && lastCode.Length <= 2)
							{
								ret.V((char)startRange, (char)endRange, cmapValue);
							}
							else
							{
								int lastValue = cmapValue + endRange - startRange;
								while (cmapValue <= lastValue)
								{
									string unicode = DecodeString(firstCode);
									ret.U(cmapValue++, unicode);
									Increment(firstCode);
								}
							}
						}
					}
				}
				else if (obj is CMapName)
				{
					// A name token is a key, and the token after it is read as its value. The
					// value is stored only when it has the expected type and is dropped otherwise;
					// the version key accepts either an integer or a string.
					CMapName nameToken = (CMapName)obj;
					object value;
					if (WModeKey.Equals(nameToken.Value))
					{
						value = this.ReadToken(stream);
						if (value is int)
						{
							ret.WMode = (int)value;
						}
					}
					else if (CMapNameKey.Equals(nameToken.Value))
					{
						value = ReadToken(stream);
						if (value is CMapName)
						{
							ret.Name = ((CMapName)value).Value;
						}
					}
					else if (CMapVersionKey.Equals(nameToken.Value))
					{
						value = ReadToken(stream);
						if (value is int)
						{
							ret.Version = ((int)value).ToString();
						}
						else if (value is string)
						{
							ret.Version = (string)value;
						}
					}
					else if (CMapTypeKey.Equals(nameToken.Value))
					{
						value = ReadToken(stream);
						if (value is int)
						{
							ret.Type = (int)value;
						}
					}
					else if (RegistryKey.Equals(nameToken.Value))
					{
						value = ReadToken(stream);
						if (value is string)
						{
							ret.Registry = (string)value;
						}
					}
					else if (OrderingKey.Equals(nameToken.Value))
					{
						value = ReadToken(stream);
						if (value is string)
						{
							ret.Ordering = (string)value;
						}
					}
					else if (SupplementKey.Equals(nameToken.Value))
					{
						value = ReadToken(stream);
						if (value is int)
						{
							ret.Supplement = (int)value;
						}
					}
				}
				// Kept so that the next operator can read its count or CMap name from it.
				previous = obj;
			}
			return ret;
		}

		/// <summary>
		/// Skips tab, space, CR and LF, then picks the token kind from the first byte. It returns
		/// null only at end of stream, which ends Parse's loop and any array still being read.
		/// </summary>
		private object ReadToken(Stream input)
		{
			object ret = null;
			int nextChar = input.ReadByte();
			while (((nextChar == 9) || (nextChar == 0x20)) || ((nextChar == 13) || (nextChar == 10)))
			{
				nextChar = input.ReadByte();
			}
			if (nextChar == -1)
			{
				return ret;
			}
			switch (nextChar)
			{
				// A comment runs to the end of the line and is returned as a string that includes
				// its leading character.
				case 0x25:
					{
						StringBuilder buffer = new StringBuilder();
						buffer.Append((char)nextChar);
						ReadLine(input, buffer);
						ret = buffer.ToString();
						break;
					}
				// A literal string is every byte up to the closing parenthesis, with each byte
				// taken as one char.
				case 40:
					{
						StringBuilder buffer2 = new StringBuilder();
						for (int c = input.ReadByte(); (c != -1) && (c != 0x29); c = input.ReadByte())
						{
							buffer2.Append((char)c);
						}
						ret = buffer2.ToString();
						break;
					}
				// A closing angle bracket here must be followed by a second one, and the pair is
				// returned as the DictEndMarker string.
				case 0x3e:
					{
						int ch2 = input.ReadByte();
						if (ch2 != 0x3e)
						{
							throw new IOException(FTC.B(1165));
						}
						ret = DictEndMarker;
						break;
					}
				case 0x5d:
					ret = ArrayEndMarker;
					break;

				// An array collects tokens until it reads the ArrayEndMarker string produced by a
				// closing bracket, or until end of stream.
				case 0x5b:
					{
						List<object> list = new List<object>();
						for (object obj2 = ReadToken(input); obj2 != null; obj2 = ReadToken(input))
						{
							if ((obj2 is string) && ((string)obj2).Equals(ArrayEndMarker))
							{
								break;
							}
							list.Add(obj2);
						}
						ret = list;
						break;
					}
				// A doubled opening bracket starts a dictionary whose keys must be names; the
				// first token that is not a name ends it and is consumed. Otherwise the bytes that
				// follow are hex digits up to the closing bracket.
				case 60:
					{
						int num = input.ReadByte();
						if (num == 60)
						{
							Dictionary<string, object> hashtable = new Dictionary<string, object>();
							object obj3 = ReadToken(input);
							while ((obj3 is CMapName) && !DictEndMarker.Equals(obj3))
							{
								object obj4 = ReadToken(input);
								hashtable.Add(((CMapName)obj3).Value, obj4);
								obj3 = ReadToken(input);
							}
							ret = hashtable;
							break;
						}
						// multiplier alternates between 16 and 1, so each pair of digits forms one
						// byte, and a new byte is started at every high digit; spaces are skipped.
						// Example: <4A 1> gives {0x4A, 0x10} because a lone last digit becomes a
						// high nibble, and <> gives an empty array because index stays -1.
						int multiplier = 16;
						int index = -1;
						while ((num != -1) && (num != 0x3e))
						{
							int digit;
							if (num >= 0x30 && num <= 0x39)
							{
								digit = num - 0x30;
							}
							else if (num >= 0x41 && num <= 0x46)
							{
								digit = 10 + num - 0x41;
							}
							else if (num >= 0x61 && num <= 0x66)
							{
								digit = 10 + num - 0x61;
							}
							else if (num == 0x20)
							{
								num = input.ReadByte();
								continue;
							}
							else
							{
								throw new IOException(FTC.B(1246) + (char)num + FTC.B(1323) + num);
							}
							digit *= multiplier;
							if (multiplier == 16)
							{
								index++;
								hexBuffer[index] = 0;
								multiplier = 1;
							}
							else
							{
								multiplier = 16;
							}
							hexBuffer[index] += (byte)digit;
							num = input.ReadByte();
						}
						// Only the bytes filled in during this call are copied out, so the
						// returned array does not share hexBuffer.
						byte[] bytes = new byte[index + 1];
						Array.Copy(hexBuffer, 0, bytes, 0, index + 1);
						ret = bytes;
						break;
					}
				// A name runs from just after the slash to the next delimiter, and that delimiter
				// is consumed.
				case 0x2f:
					{
						StringBuilder builder2 = new StringBuilder();
						int ch3;
						for (ch3 = input.ReadByte(); !IsDelimiter(ch3); ch3 = input.ReadByte())
						{
							builder2.Append((char)ch3);
						}
						ret = new CMapName(builder2.ToString());
						break;
					}
				// A number is made of digits and dots. If it contains a dot it is parsed as a
				// double, otherwise as an int, both with the invariant culture.
				case 0x30:
				case 0x31:
				case 50:
				case 0x33:
				case 0x34:
				case 0x35:
				case 0x36:
				case 0x37:
				case 0x38:
				case 0x39:
					{
						StringBuilder builder3 = new StringBuilder();
						builder3.Append((char)nextChar);
						for (nextChar = input.ReadByte(); !IsDelimiter(nextChar) && (char.IsDigit((char)nextChar) || (nextChar == 0x2e)); nextChar = input.ReadByte())
						{
							builder3.Append((char)nextChar);
						}
						// The byte that ended the number has already been read, so the stream
						// steps back one byte to leave it for the next token; this needs a
						// seekable stream.
						input.Seek(-1L, SeekOrigin.Current);
						string s = builder3.ToString();
						if (s.IndexOf('.') >= 0)
						{
							ret = double.Parse(s, CultureInfo.InvariantCulture);
						}
						else
						{
							ret = int.Parse(s, CultureInfo.InvariantCulture);
						}
						break;
					}
				// Anything else, up to a delimiter, becomes an operator name.
				default:
					{
						StringBuilder buffer4 = new StringBuilder();
						buffer4.Append((char)nextChar);
						for (nextChar = input.ReadByte(); !IsDelimiter(nextChar); nextChar = input.ReadByte())
						{
							buffer4.Append((char)nextChar);
						}
						ret = new CMapOperator(buffer4.ToString());
						break;
					}
			}
			return ret;
		}

		/// <summary>
		/// Joins folder and name without adding a separator. When folder does not end with a
		/// separator, the parent of folder is used as the root. The full path must start with the
		/// root plus a separator, so the name ../x under the folder /res/cmaps/ resolves to /res/x
		/// and throws.
		/// </summary>
		private static string GetCMapPath(string folder, string name)
		{
			string path = Path.GetFullPath(folder + name);
			string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
			if (!string.IsNullOrEmpty(folder) && folder[folder.Length - 1] != Path.DirectorySeparatorChar && folder[folder.Length - 1] != Path.AltDirectorySeparatorChar)
			{
				root = Path.GetDirectoryName(root) ?? root;
			}
			root = root.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			if (!path.StartsWith(root, StringComparison.OrdinalIgnoreCase))
			{
				throw new IOException("CMap file is not located in the CMap folder: " + name);
			}
			return path;
		}

		private void ReadLine(Stream input, StringBuilder buffer)
		{
			int ch = input.ReadByte();
			while ((ch != -1) && ((ch != 13) && (ch != 10)))
			{
				buffer.Append((char)ch);
				ch = input.ReadByte();
			}
		}

		/// <summary>
		/// Only space, CR, LF and end of stream end a name, number or operator; tabs do not.
		/// </summary>
		private bool IsDelimiter(int ch)
		{
			if (ch == -1)
			{
				return true;
			}
			if (((ch != 0x20) && (ch != 13)) && (ch != 10))
			{
				return false;
			}
			return true;
		}

		private void Increment(byte[] data)
		{
			Increment(data, data.Length - 1);
		}

		/// <summary>
		/// Adds one to a big-endian byte array in place, carrying left past 0xFF bytes. The first
		/// byte wraps instead of carrying, so {0x00, 0xFF} becomes {0x01, 0x00} and {0xFF, 0xFF}
		/// becomes {0x00, 0x00}.
		/// </summary>
		private void Increment(byte[] data, int position)
		{
			if (position > 0)
			{
				if (((data[position] + 0x100) % 0x100) == 0xff)
				{
					data[position] = 0;
					Increment(data, position - 1);
					return;
				}
			}
			data[position] = (byte)(data[position] + 1);
		}

		/// <summary>
		/// Reads the first byte, and a second one only when the array has exactly two bytes; for
		/// any other length only the first byte counts. Example: {0x12, 0x34} gives 4660.
		/// </summary>
		private int ToInt(byte[] data)
		{
			int num = (data[0] + 0x100) % 0x100;
			if (data.Length == 2)
			{
				num = num << 8;
				num += (data[1] + 0x100) % 0x100;
			}
			return num;
		}

		/// <summary>
		/// A single byte is converted from the encoding named by FTC.B(1326) to UTF-8 and read back
		/// as text; any longer code is read as UTF-16 big-endian.
		/// </summary>
		private string DecodeString(byte[] data)
		{
			string str = null;
			if (data.Length == 1)
			{
				byte[] buffer = Encoding.Convert(Encoding.GetEncoding(FTC.B(1326)), Encoding.UTF8, data);
				str = Encoding.UTF8.GetString(buffer);
				return str;
			}
			return Encoding.BigEndianUnicode.GetString(data);
		}

		/// <summary>
		/// Compares unsigned bytes over the length of first, so second must be at least that long.
		/// It returns -1 only when first is smaller at the first difference, and 1 otherwise,
		/// including when the arrays are equal.
		/// </summary>
		private int Compare(byte[] first, byte[] second)
		{
			int ret = 1;
			int num2 = first.Length;
			for (int i = 0; i < num2; i++)
			{
				if (first[i] != second[i])
				{
					if (((first[i] + 0x100) % 0x100) < ((second[i] + 0x100) % 0x100))
					{
						ret = -1;
						break;
					}
					ret = 1;
					break;
				}
			}
			return ret;
		}
	}
}
