/*
 * Base for multi-channel accessors that move each pixel's samples through a GR built from depths
 * and order. T returns FJ.T(depths) when UAB.J(depths, order) is 0 and JI when HDB.H(depths) is 0.
 * Otherwise it returns GI, HI or II for a GBB.G result of 8, 16 or 32, and any other result
 * throws.
 */
namespace A {
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using ImageGear.Core;
	
	internal abstract class FI : KI {
		protected GR G;
	
		protected FI (int[] depths, int[] order) : base(depths.Length) {
			G = new GR(depths, order);
		}
	
		public static KI T (int[] depths, int[] order) {
			if (UAB.J(depths, order) == 0)
				return FJ.T(depths);
			if (HDB.H(depths) == 0)
				return new JI(depths, order);
			int bits = GBB.G(GBB.M(depths));
			if (8 == bits)
				return new GI(depths, order);
			if (16 == bits)
				return new HI(depths, order);
			if (32 == bits)
				return new II(depths, order);
			ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE,
				UFB.B(304), GBB.M(depths));
			return null; // unreachable code
		}
	}
}
