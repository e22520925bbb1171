/*
 * Describes one image's placement, depth and color layout. Its edges are signed shorts, so
 * coordinates range from -32768 to 32767.
 */
using System;
using ImageGear.Core;

namespace ImageGear.Formats.Advanced
{
	internal struct ImageDescriptor
	{
		public byte Kind;

		public short Left;

		public short Top;

		public short Right;

		public short Bottom;

		public byte Planes;

		public byte BitsPerPixel;

		public byte Flags;

		public byte Compression;

		public ushort ColorCount;

		public byte Version;

		public ImGearResolution Resolution;
	}
}
