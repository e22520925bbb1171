/*
 * Static helpers for indexed-color palettes of ImGearRGBQuad entries. The test methods decide
 * whether a palette is a gray ramp. The loose tests require every entry to be gray, with channels
 * that never decrease, or never increase, from one entry to the next. The exact tests require each
 * entry to equal a rounded 0..255 ramp value for its index. The construction methods size a
 * palette from a bit depth through GetColorCountFromBitDepth, then fill it as a gray ramp,
 * resample another palette, or copy its head.
 */
using System;

namespace ImageGear.Core
{
	internal sealed class ImGearColorUtility
	{
		/// <summary>
		/// Prevents instances; every member is static.
		/// </summary>
		private ImGearColorUtility() { }

		/// <summary>
		/// Palettes shorter than this fail every gray test at once.
		/// </summary>
		private static readonly int MIN_COLORS_IN_PALETTE = 2;
		/// <summary>
		/// Byte stride between the packed quads read by FillPaletteByByteArray.
		/// </summary>
		public static readonly int RGB_QUAD_SIZE = 4; // sizeof(ImGearRGBQuad)

		public static int GetColorCountFromBitDepth(int bitDepth)
		{
			// Depths above 8 have no palette, so the count is 0. Otherwise it is 2 to the depth: 1
			// gives 2, 4 gives 16 and 8 gives 256.
			if (bitDepth > 8)
			{
				return 0;
			}
			else
			{
				return 1 << bitDepth;
			}
		} // GetColorCountFromBitDepth()

		/// <summary>
		/// All three channels must hold, so equal quads yield true. Two identical grays therefore
		/// count as ascending in both directions.
		/// </summary>
		public static bool IsPaletteWhiteIs1(IImGearRGBQuad black, IImGearRGBQuad white)
		{   // Note: false result does not yet mean black-is-1
			return black.Red <= white.Red && black.Green <= white.Green && black.Blue <= white.Blue;

		} // IsPaletteWhiteIs1()

		public static bool IsGrayscaleBlackIs0(ImGearRGBQuad[] palette)
		{
			if (palette == null || palette.Length < MIN_COLORS_IN_PALETTE)
			{
				return false;
			} // if

			// Each pass checks one adjacent pair and that the later entry is gray. Entry 0's
			// grayness is only checked after the loop. Flat runs pass, so black, mid-gray,
			// mid-gray is accepted.
			for (int i = 1; i < palette.Length; ++i)
			{
				if (!IsPaletteWhiteIs1(palette[i - 1], palette[i]) || !palette[i].IsGray())
				{
					return false;
				} // if ... else
			} // for

			return palette[0].IsGray();
		} // IsGrayscaleBlackIs0() 

		public static bool IsGrayscaleWhiteIs0(ImGearRGBQuad[] palette)
		{
			if (palette == null || palette.Length < MIN_COLORS_IN_PALETTE)
			{
				return false;
			} // if

			for (int i = 1; i < palette.Length; ++i)
			{
				// The pair's arguments are swapped compared with IsGrayscaleBlackIs0, so channels
				// must never increase.
				if (!IsPaletteWhiteIs1(palette[i], palette[i - 1]) || !palette[i].IsGray())
				{
					return false;
				} // if ... else
			} // for

			return palette[0].IsGray();
		} // IsGrayscaleWhiteIs0() 

		/// <summary>
		/// Demands an exact ramp. Only Red is compared with the target value, because IsGray ties
		/// the other channels to it.
		/// </summary>
		public static bool IsGrayscaleBlackIs0P(ImGearRGBQuad[] palette)
		{
			if (palette == null || palette.Length < MIN_COLORS_IN_PALETTE)
			{
				return false;
			} // if

			// check blackOrWhiteist (how many bits needed to hold 255)
			int bitCount = 1;
			// Finds the smallest power of two at least palette.Length. Lengths 16 and 12 both give
			// bitCount 4, so scale 15 and offset 7.
			for (int i = (palette.Length - 1) / 2; i > 0; i >>= 1)
			{
				bitCount++;
			} // for

			// get color scale factor and offset
			int scale = (int)ImGearCommon.Int32Pow2((uint)bitCount) - 1;
			// Adding half the divisor before integer division rounds to the nearest value. With
			// scale 7 and offset 3, entry 2 needs (510+3)/7 = 73, where 510/7 alone truncates to
			// 72.
			int offset = scale / 2;
			if (scale == 0)
			{
				return false;
			} // if

			// check that all colors a correcnt
			for (int i = 0; i < palette.Length; ++i)
			{
				// Exact ramp check: with 16 entries, entry 15 must be (255*15+7)/15 = 255.
				if (palette[i].IsGray() == false || palette[i].Red != (byte)((255 * i + offset) / scale))
				{
					return false;
				} // if
			} // for

			return true;
		} // IsGrayscaleBlackIs0P()

		/// <summary>
		/// Mirror of IsGrayscaleBlackIs0P: the ramp runs from the last index back to 0, so entry 0
		/// must be the brightest.
		/// </summary>
		public static bool IsGrayscaleWhiteIs0P(ImGearRGBQuad[] palette)
		{
			if (palette == null || palette.Length < MIN_COLORS_IN_PALETTE)
			{
				return false;
			} // if

			// check blackOrWhiteist (how many bits needed to hold 255)
			int bitCount = 1;
			for (int i = (palette.Length - 1) / 2; i > 0; i >>= 1)
			{
				bitCount++;
			} // for

			// get color scale factor and offset
			int scale = (int)ImGearCommon.Int32Pow2((uint)bitCount) - 1;
			int offset = scale / 2;
			if (scale == 0)
			{
				return false;
			} // if

			// check that all colors a correct
			for (int i = 0; i < palette.Length; ++i)
			{
				// With 16 entries, scale 15 and offset 7, entry 0 must be (255*15+7)/15 = 255 and
				// entry 15 must be 7/15 = 0.
				if (palette[i].IsGray() == false || palette[i].Red != (byte)((255 * (palette.Length - 1 - i) + offset) / scale))
				{
					return false;
				} // if
			} // for

			return true;
		} // IsGrayscaleWhiteIs0P()

		#region Palette construction

		public static ImGearRGBQuad[] ConstructUnitializedPalette(int bitDepth)
		{
			return new ImGearRGBQuad[GetColorCountFromBitDepth(bitDepth)];           
		} // ConstructUnitializedPalette()

		public static ImGearRGBQuad[] ConstructGrayscaleBlackIs0Palette(int bitDepth)
		{
			ImGearRGBQuad[] haPalette = ConstructUnitializedPalette(bitDepth);

            int scale = ImGearCommon.GetGrayRampScaleForDepth(bitDepth);
            int offset = ImGearCommon.GetGrayRampOffsetForDepth(bitDepth);

			int index = haPalette.Length;
			// Walks from the last index down to 0. For an empty palette the body never runs.
			while (index-- != 0)
			{
				haPalette[index].Red =
				haPalette[index].Blue =
				haPalette[index].Green = (byte)((255 * index + offset) / scale);
			} // while

			return haPalette;
		} // ConstructGrayscaleBlackIs0Palette()

		public static ImGearRGBQuad[] ConstructGrayscaleWhiteIs0Palette(int bitDepth)
		{
			ImGearRGBQuad[] haPalette = ConstructUnitializedPalette(bitDepth);

			int scale = ImGearCommon.GetGrayRampScaleForDepth(bitDepth);
			int offset = ImGearCommon.GetGrayRampOffsetForDepth(bitDepth);

			int index = haPalette.Length;
			while (index-- != 0)
			{
				haPalette[index].Red =
				haPalette[index].Blue =
				haPalette[index].Green = (byte)(255 - (255 * index + offset) / scale);
			} // while

			return haPalette;
		} // ConstructGrayscaleWhiteIs0Palette()    

		/// <summary>
		/// Works in place and leaves Reserved untouched; a second call restores the colors.
		/// </summary>
		public static void InversePaletteRGB(ImGearRGBQuad[] palette)
		{
			for (int i = 0; i < palette.Length; ++i)
			{
				palette[i].Red = (byte)(255 - palette[i].Red);
				palette[i].Blue = (byte)(255 - palette[i].Blue);
				palette[i].Green = (byte)(255 - palette[i].Green);
			} // for
		} // InversePaletteRGB()

		#endregion

		public static ImGearRGBQuad[] ConstructPaletteFromPalette(ImGearRGBQuad[] sourcePalette, int bitDepth)
		{
			ImGearRGBQuad[] haPalette = ConstructUnitializedPalette(bitDepth);

			int scale = ImGearCommon.GetGrayRampScaleForDepth(bitDepth);
			int offset = ImGearCommon.GetGrayRampOffsetForDepth(bitDepth);

			int imm = sourcePalette.Length - 1;
			int i = haPalette.Length;
			while (i-- != 0)
			{
				// Target i reads source (offset + i*imm)/scale. For a 256-entry source with scale
				// 15 and offset 7, target 1 reads 17 and target 15 reads 255.
				int index = (offset + i * imm) / scale;
				haPalette[i] = sourcePalette[index];
			} // while

			return haPalette;
		} // ConstructPaletteFromPalette() 

		public static ImGearRGBQuad[] ConstructPaletteFromPalette2(ImGearRGBQuad[] sourcePalette, int bitDepth)
		{
			ImGearRGBQuad[] haPalette = ConstructUnitializedPalette(bitDepth);
			// Copies the shorter length. A short source leaves the remaining target entries at
			// their default values.
			Array.Copy(sourcePalette, 0, haPalette, 0, Math.Min(sourcePalette.Length, haPalette.Length));
			return haPalette;
		} // ConstructPaletteFromPalette2() 

		/// <summary>
		/// Buffer order is Blue, Green, Red, Reserved. Because quad is passed by ref, the write
		/// lands in the caller's array element.
		/// </summary>
		public static void FillQuadByByteArray(ref ImGearRGBQuad quad, byte[] byteArray, int offset )
		{
			quad.Blue	    = byteArray[offset];
			quad.Green	    = byteArray[offset + 1];
			quad.Red	    = byteArray[offset + 2];
			quad.Reserved   = byteArray[offset + 3];
		} // FillQuadByByteArray()

		/// <summary>
		/// Reads palette.Length * 4 bytes; for example, 16 entries from offset 54 consume bytes 54
		/// through 117. The caller's offset is unchanged.
		/// </summary>
		public static void FillPaletteByByteArray(ImGearRGBQuad[] palette, byte[] data, int offset)
		{
			for (int i = 0; i < palette.Length; ++i)
			{
				FillQuadByByteArray(ref palette[i], data, offset);
				offset += RGB_QUAD_SIZE;
			} // for
		} // FillPaletteByByteArray()
	} // class ImGearColorUtility
} // namespace ImageGear.Core
