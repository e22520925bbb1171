using System;

namespace A {
	/// <summary>
	/// Additional functions for CLR math needs - IGX only.
	/// </summary>
	sealed class MathEx {
		/// <summary>
		/// Convert degrees to radians. The conversion could just be hard-coded
		/// but readability suffers.
		/// </summary>
		public static readonly double DegreesToRadians = System.Math.PI / 180d;

		/// <summary>
		/// Half of pi.
		/// </summary>
		public static readonly double HalfPi = System.Math.PI / 2d;

		/// <summary>
		/// Used to quickly determine the largest value that fits in a given
		/// number of bits without using logs. Entry bits holds (1 << bits) - 1.
		/// </summary>
		public static readonly uint[] IntegerBitValue;

		/// <summary>
		/// Used to quickly determine the power of two of a given
		/// bit count. Entry bits holds 1 << (bits - 1); entry 1 is 0.
		/// </summary>
		public static readonly uint[] BitsToValue;

		/// <summary>
		/// The private constructor prevents instances; every member is static.
		/// </summary>
		private MathEx() { }

		static MathEx() {
			// Entry 0 is left at 0, so an index of zero bits yields no values.
			IntegerBitValue = new uint[GBB.E + 1];

			for (int i = 1; i < IntegerBitValue.Length; i++) {
				// The value is written as two halves, so that i = 32 gives 0xFFFFFFFF without
				// shifting by 32. In C#, 1U << 32 would wrap to 1U. For example, i = 8 gives 128 +
				// 128 - 1 = 255.
				IntegerBitValue[i] = ((1U << (i - 1)) + (1U << (i - 1))) - 1U;
			}

			BitsToValue = new uint[GBB.E + 1];

			// For example, entry 8 holds 128 and entry 16 holds 32768.
			for (int i = 2; i < BitsToValue.Length; i++) {
				BitsToValue[i] = 1U << (i - 1);
				}

			// Special processing for 1 bit
			BitsToValue[1] = 0;
		}

		/// <summary>
		/// Restricts a value to lie between two specified values.
		/// </summary>
		/// <param name="minValue">The minimum value.</param>
		/// <param name="value">A value to restrict to the specified range.</param>
		/// <param name="maxValue">The maximum value.</param>
		/// <remarks>Returns the minValue if value is less than minValue; the maxValue
		/// if value is greater than maxValue; otherwise, value.</remarks>
		public static double MinMax(double minValue, double value, double maxValue) {
			// If minValue is greater than maxValue, the result is maxValue.
			return Math.Min(maxValue, Math.Max(minValue, value));
		}

		/// <overloads>
		/// Restricts a value to lie between two specified values.
		/// </overloads>
		/// <summary>
		/// Restricts a value to lie between two specified values.
		/// </summary>
		/// <param name="minValue">The minimum value.</param>
		/// <param name="value">A value to restrict to the specified range.</param>
		/// <param name="maxValue">The maximum value.</param>
		/// <returns>The minValue if value is less than minValue; the maxValue
		/// if value is greater than maxValue; otherwise, value.</returns>
		public static byte MinMax(byte minValue, byte value, byte maxValue) {
			return Math.Min(maxValue, Math.Max(minValue, value));
		}

		/// <summary>
		/// Restricts a value to lie between two specified values.
		/// </summary>
		/// <param name="minValue">The minimum value.</param>
		/// <param name="value">A value to restrict to the specified range.</param>
		/// <param name="maxValue">The maximum value.</param>
		/// <returns>The minValue if value is less than minValue; the maxValue
		/// if value is greater than maxValue; otherwise, value.</returns>
		public static ushort MinMax(ushort minValue, ushort value, ushort maxValue) {
			return Math.Min(maxValue, Math.Max(minValue, value));
		}

		/// <summary>
		/// Restricts a value to lie between two specified values.
		/// </summary>
		/// <param name="minValue">The minimum value.</param>
		/// <param name="value">A value to restrict to the specified range.</param>
		/// <param name="maxValue">The maximum value.</param>
		/// <returns>The minValue if value is less than minValue; the maxValue
		/// if value is greater than maxValue; otherwise, value.</returns>
		public static uint MinMax(uint minValue, uint value, uint maxValue) {
			return Math.Min(maxValue, Math.Max(minValue, value));
		}

		/// <summary>
		/// Restricts a value to lie between two specified values.
		/// </summary>
		/// <param name="minValue">The minimum value.</param>
		/// <param name="value">A value to restrict to the specified range.</param>
		/// <param name="maxValue">The maximum value.</param>
		/// <returns>The minValue if value is less than minValue; the maxValue
		/// if value is greater than maxValue; otherwise, value.</returns>
		public static ulong MinMax(ulong minValue, ulong value, ulong maxValue) {
			return Math.Min(maxValue, Math.Max(minValue, value));
		}

		/// <summary>
		/// Restricts a value to lie between two specified values.
		/// </summary>
		/// <param name="minValue">The minimum value.</param>
		/// <param name="value">A value to restrict to the specified range.</param>
		/// <param name="maxValue">The maximum value.</param>
		/// <returns>The minValue if value is less than minValue; the maxValue
		/// if value is greater than maxValue; otherwise, value.</returns>
		public static sbyte MinMax(sbyte minValue, sbyte value, sbyte maxValue) {
			return Math.Min(maxValue, Math.Max(minValue, value));
		}

		/// <summary>
		/// Restricts a value to lie between two specified values.
		/// </summary>
		/// <param name="minValue">The minimum value.</param>
		/// <param name="value">A value to restrict to the specified range.</param>
		/// <param name="maxValue">The maximum value.</param>
		/// <returns>The minValue if value is less than minValue; the maxValue
		/// if value is greater than maxValue; otherwise, value.</returns>
		public static short MinMax(short minValue, short value, short maxValue) {
			return Math.Min(maxValue, Math.Max(minValue, value));
		}

		/// <summary>
		/// Restricts a value to lie between two specified values.
		/// </summary>
		/// <param name="minValue">The minimum value.</param>
		/// <param name="value">A value to restrict to the specified range.</param>
		/// <param name="maxValue">The maximum value.</param>
		/// <returns>The minValue if value is less than minValue; the maxValue
		/// if value is greater than maxValue; otherwise, value.</returns>
		public static int MinMax(int minValue, int value, int maxValue) {
			return Math.Min(maxValue, Math.Max(minValue, value));
		}

		/// <summary>
		/// Restricts a value to lie between two specified values.
		/// </summary>
		/// <param name="minValue">The minimum value.</param>
		/// <param name="value">A value to restrict to the specified range.</param>
		/// <param name="maxValue">The maximum value.</param>
		/// <returns>The minValue if value is less than minValue; the maxValue
		/// if value is greater than maxValue; otherwise, value.</returns>
		public static long MinMax(long minValue, long value, long maxValue) {
			return Math.Min(maxValue, Math.Max(minValue, value));
		}

		public static int CeilDiv(int dividend, int divisor) {
			// This rounds up for positive operands only. For example, CeilDiv(10, 4) = (10 + 3) /
			// 4 = 3. A negative dividend truncates toward zero, and a divisor of 0 throws.
			return (dividend + divisor - 1) / divisor;
		}

		public static int CeilDivCeilMul(int dividend, int divisor) {
			// This rounds up to a multiple of the divisor. For example, CeilDivCeilMul(10, 4) =
			// 12.
			return CeilDiv(dividend, divisor) * divisor;
		}

		/// <summary>
		/// Converts an angle in degrees to its equivalent angle in radians.
		/// </summary>
		/// <param name="angle">Angle, in degrees, to be converted from.</param>
		/// <returns>An angle in radians.</returns>
		public static double Convert(double angle) {
			// The input is taken in degrees. For example, 180 becomes pi.
			return angle * DegreesToRadians;
		}

		/// <summary>
		/// Converts an angle in radians to its equivalent angle in degrees.
		/// </summary>
		/// <param name="angle">Angle, in radians, to be converted from.</param>
		/// <returns>An angle in degrees.</returns>
		public static double ToDegrees(double angle) {
			return angle / DegreesToRadians;
		}
	}
}
