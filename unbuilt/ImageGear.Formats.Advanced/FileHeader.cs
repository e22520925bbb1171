/*
 * Header fields read before decoding. Width and Height are ushort, which caps each at 65535.
 */
using System;

namespace ImageGear.Formats.Advanced
{
	internal struct FileHeader
	{
		public byte Version;

		public byte Flags;

		public ushort Width;

		public ushort Height;

		public uint DataOffset;

		public uint DataLength;

		public short Depth;
	}
}
