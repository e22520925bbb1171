/*
 * Base for single-channel accessors. L has one element, B is the channel index, and A, read from
 * ICB.C for that channel's depth, is the largest value a write stores. T returns JJ when
 * HDB.H(depths) is 0, and otherwise YH, ZH or AI for a GBB.G result of 8, 16 or 32. Any other
 * result throws.
 */
namespace A {
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using ImageGear.Core;
	
	internal abstract class XH : KI {
		public uint A;
		public int B;// a source channel index
	
		protected XH (int[] depths, int channel) : base(1) {
			this.A = ICB.C[depths[this.B = channel]];
		}
	
		public static KI T (int[] depths, int channel, int width, bool signed) {
			if (HDB.H(depths) == 0)
				return new JJ();
			int bits = GBB.G(GBB.M(depths));
			if (8 == bits)
				return new YH(depths, channel);
			if (16 == bits)
				return new ZH(depths, channel, signed);
			if (32 == bits)
				return new AI(depths, channel);
			ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE,
				UFB.B(304), GBB.M(depths));
			return null; // unreachable code
		}
	}
}
