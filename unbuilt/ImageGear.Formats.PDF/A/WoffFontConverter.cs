/*
 * Repackages an sfnt font held in a byte array into a compressed container with a 44-byte header
 * and one 20-byte directory entry per table. Convert runs only for the font types and the ordering
 * it checks and returns null otherwise. ReadHeader walks the source table directory and compresses
 * each table as it is read. WriteWoff then sizes the output from the compressed lengths and writes
 * the header, the directory and the table data. The position field is the cursor first for reading
 * fontData and then for writing output, so reading must finish before writing starts.
 */
using System;
using System.IO.Compression;
using System.Collections.Generic;
using System.IO;

namespace A {
	internal class WoffFontConverter {
		/// <summary>
		/// Source font; every table is read from it using the offsets in its directory.
		/// </summary>
		private byte[] fontData;

		private byte[] output;

		private int position;
		
		private int tableDirectoryOffset;
		
		private string fontType;
		
		private uint sfntVersion;
		
		private string ordering;

		private List<TableEntry> tables;

		public WoffFontConverter(byte[] cidSubFont, string fontType, string cidSystemInfoOrdering)
		{
			fontData = cidSubFont;
			this.fontType = fontType;
			position = 0;
			tableDirectoryOffset = 0;

			tables = new List<TableEntry>();

			ordering = cidSystemInfoOrdering;
		}

		public byte[] Convert()
		{
			byte[] transSubFont = null;
			if ((fontType == FTC.B(1)) || (fontType == FTC.B(18)))
			{
				transSubFont = ConvertToWoff();
			}
			else if (fontType == FTC.B(43))
			{
				if (ordering == FTC.B(54))
				{
					transSubFont = ConvertToWoff();
				}
			}

			return transSubFont;
		}

		private byte[] ConvertToWoff()
		{
			ReadHeader();
			WriteWoff();
			return output;
		}


		private void ReadHeader()
		{
			// The first ushort after the version is the table count used by the loop below. The
			// directory starts 12 bytes in, right after these fields.
			sfntVersion = ReadUInt();
			ushort majorVersion = ReadUShort();
			ReadUShort();
			ushort headerLength = ReadUShort();
			ReadUShort();
			tableDirectoryOffset = position;
			for (int tblIndex = 0; tblIndex < majorVersion; tblIndex++)
			{
				ReadTableEntry(tblIndex);
			}
		}

		private byte[] WriteWoff()
		{
			int totalLength = GetTotalLength();
			output = new byte[totalLength];
			position = 0;
			WriteHeader();
			WriteTables();
			return output;
		}

		private void WriteTables()
		{
			// Table data begins right after the header and directory, and each table starts on a
			// four-byte boundary. With two tables the first starts at 84, and if its data is 10
			// bytes long the second starts at 96. Padding bytes stay zero from the array
			// allocation.
			uint writeOffset = (uint) (44 + tables.Count * 20);
			foreach (TableEntry tbl in tables)
			{
				WriteUInt(tbl.Tag);
				WriteUInt(writeOffset);
				WriteUInt(tbl.CompressedLength);
				WriteUInt(tbl.OriginalLength);
				WriteUInt(tbl.Checksum);
				// Empty tables have no data and take no space, but they still get a directory
				// entry.
				if (tbl.Data != null)
				{
					tbl.Data.CopyTo(output, (long) ((ulong) writeOffset));
				}
				writeOffset += tbl.CompressedLength;
				if ((writeOffset % 4) > 0)
				{
					writeOffset += 4 - writeOffset % 4;
				}
			}
		}
		private void WriteHeader()
		{
			ushort majorVersion = 1;
			ushort minorVersion = 0;
			// Writes a fixed tag, the sfnt version, the total length, the table count, a zero
			// ushort, the rebuilt sfnt size and version 1.0, then five zero uints. Together these
			// take 44 bytes, which matches the offset WriteTables uses.
			WriteUInt(0x774F4646);
			WriteUInt(sfntVersion);
			WriteUInt((uint) output.Length);
			WriteUShort((ushort) tables.Count);
			WriteUShort(0);
			WriteUInt(GetTotalSfntSize());
			WriteUShort(majorVersion);
			WriteUShort(minorVersion);
			WriteUInt(0);
			WriteUInt(0);
			WriteUInt(0);
			WriteUInt(0);
			WriteUInt(0);
		}

		private uint GetTotalSfntSize()
		{
			// Size the font would have uncompressed: a 12-byte header, 16 bytes per directory
			// entry, and each original table length rounded up to a multiple of four.
			uint len = (uint) (12 + tables.Count * 16);
			foreach (TableEntry tbl in tables)
			{
				uint dirEntryLen = tbl.OriginalLength;
				if ((tbl.OriginalLength % 4) > 0)
				{
					dirEntryLen += 4 - (tbl.OriginalLength % 4);
				}
				len += dirEntryLen;
			}
			return len;
		}
		private void WriteUShort(ushort value)
		{
			output[position++] = (byte) (value >> 8);
			output[position++] = (byte) (value & 0xFF);
		}

		private void WriteUInt(uint value)
		{
			WriteUShort((ushort) (value >> 16));
			WriteUShort((ushort) (value & 0xFFFF));
		}

		private int GetTotalLength()
		{
			int totalLen = 0;
			// Header
			totalLen += 44;
			// TableDirectory
			totalLen += 20 * tables.Count;
			// Also replaces each table's Offset with its position in the output. The source offset
			// is no longer needed because every table was already compressed during ReadHeader.
			int tblStart = totalLen;
			foreach (TableEntry tbl in tables)
			{
				uint dirLen = tbl.CompressedLength;
				if ((tbl.CompressedLength % 4) > 0)
				{
					dirLen += 4 - (tbl.CompressedLength % 4);
				}
				tbl.Offset = (uint)tblStart;
				tblStart += (int) dirLen;
				totalLen += (int) dirLen;
			}
			return totalLen;
		}

		private void ReadTableEntry(int index)
		{
			// Directory entries are 16 bytes each: tag, checksum, offset and length, all read
			// big-endian.
			int pos = tableDirectoryOffset + index * 16;
			position = pos;
			TableEntry tbl = new TableEntry();
			tbl.Tag = ReadUInt();
			char[] tagi = new char[4];
			tagi[0] = (char) (tbl.Tag >> 24);
			tagi[1] = (char) (((uint) 0xFF) & (tbl.Tag >> 16));
			tagi[2] = (char) (((uint) 0xFF) & (tbl.Tag >> 8));
			tagi[3] = (char) (((uint) 0xFF) & (tbl.Tag));
			tbl.Checksum = ReadUInt();
			tbl.Offset = ReadUInt();
			tbl.OriginalLength = ReadUInt();

			// Zero-length tables are kept with no data and a compressed length of zero.
			if (tbl.OriginalLength > 0)
			{
				CompressTable(tbl);
			}
			tables.Add(tbl);
		}

		private void CompressTable(TableEntry table)
		{
			using (MemoryStream memoryStream = new MemoryStream())
			{
				// The two header bytes before the deflate data and the Adler-32 of the
				// uncompressed bytes after it make each table a zlib stream. leaveOpen keeps
				// memoryStream usable after the DeflateStream is disposed, and that disposal
				// flushes the deflate data.
				memoryStream.WriteByte(0x78);
				memoryStream.WriteByte(0x9C);
				using (DeflateStream zip = new DeflateStream(memoryStream, CompressionMode.Compress, true))
				{
					zip.Write(fontData, (int) table.Offset, (int) table.OriginalLength);
				}
				uint adler = Adler32(fontData, (int) table.Offset, (int) table.OriginalLength);
				memoryStream.WriteByte((byte) (adler >> 24));
				memoryStream.WriteByte((byte) (adler >> 16));
				memoryStream.WriteByte((byte) (adler >> 8));
				memoryStream.WriteByte((byte) adler);
				table.Data = memoryStream.ToArray();
				table.CompressedLength = (uint) table.Data.Length;
			}
			// If compression does not make the table smaller, the raw bytes are stored instead, so
			// both lengths are equal.
			if (table.CompressedLength >= table.OriginalLength)
			{
				table.Data = new byte[table.OriginalLength];
				table.CompressedLength = table.OriginalLength;
				for (int i = 0; i < table.OriginalLength; i++)
				{
					table.Data[i] = fontData[table.Offset + i];
				}
			}
		}

		/// <summary>
		/// Adler-32: a is 1 plus the sum of the bytes, and b is the sum of the running values of a,
		/// both modulo 65521. The result puts b in the high 16 bits and a in the low 16 bits.
		/// </summary>
		internal static uint Adler32(byte[] data, int offset, int count)
		{
			uint a = 1, b = 0;
			for (int i = offset; i < offset + count; i++)
			{
				a = (a + data[i]) % 65521;
				b = (b + a) % 65521;
			}
			return (b << 16) | a;
		}

		private uint ReadUInt()
		{
			ushort high = ReadUShort();
			ushort low = ReadUShort();
			uint value = (uint) (high << 16 | low);
			return value;
		}

		/// <summary>
		/// Reads two bytes big-endian at position and advances it; reading past the end of fontData
		/// throws.
		/// </summary>
		private ushort ReadUShort()
		{
			byte high = fontData[position++];
			byte low = fontData[position++];
			ushort value = (ushort) ((high << 8) | low);
			return value;
		}

		internal class TableEntry
		{
			public uint Tag;
			public uint Checksum;
			public uint Offset;
			public uint OriginalLength;
			public uint CompressedLength;
			public byte[] Data;
		}
	}
}
