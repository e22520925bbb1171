/*
 * Mutable value type that holds the decoding state for one image: header, size, pixel buffers,
 * region list, row and column cursor, background and offset.
 */
using System.Drawing;
using ImageGear.Core;

namespace ImageGear.Formats.Advanced
{
	internal struct DecoderState
	{
		public FileHeader Header;

		public double Scale;

		public uint Width;

		public uint Height;

		public uint Stride;

		public byte[] Palette;

		public byte[] Data;

		public byte BitsPerPixel;

		public byte Planes;

		/// <summary>
		/// Copying the struct copies these array references, so Palette, Data and Regions stay
		/// shared between the copies.
		/// </summary>
		public RegionBounds[] Regions;

		public uint RegionCount;

		public int Row;

		public int Column;

		public bool HasBackground;

		public Color BackgroundColor;

		public short OffsetX;

		public short OffsetY;

		public ImGearResolution Resolution;
	}
}
