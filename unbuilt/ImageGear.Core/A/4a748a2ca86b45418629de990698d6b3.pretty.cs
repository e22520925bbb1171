/*
 * Holds the per-channel limits shared by the 8-bit, 16-bit and 32-bit sample accessors, and T
 * chooses among them. T returns JJ when HDB.H of the bit counts is zero and otherwise picks GJ, HJ
 * or IJ by the depth GBB derives. Any other depth is reported as an invalid bitCounts.
 */
using ImageGear.Core;
using ImageGear.Processing;

namespace A
{
	internal abstract class FJ : KI
	{
		protected FJ(int[] bitCounts) : base(bitCounts.Length)
		{
			this.N = new uint[bitCounts.Length];
			for (int i = 0; i < this.N.Length; i++)
			{
				// N[i] is looked up in ICB.C by that channel's bit count, and the subclasses' S
				// methods clamp written samples to it.
				this.N[i] = (uint)ICB.C[bitCounts[i]];
			}
		}

		public static KI T(int[] bitCounts)
		{
			if (HDB.H(bitCounts) == 0U)
			{
				return new JJ();
			}
			int bitDepth = GBB.G(GBB.M(bitCounts));
			if (8 == bitDepth)
			{
				return new GJ(bitCounts);
			}
			if (16 == bitDepth)
			{
				return new HJ(bitCounts);
			}
			if (32 == bitDepth)
			{
				return new IJ(bitCounts);
			}
			ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "bitCounts", GBB.M(bitCounts));
			return null;
		}

		public uint[] N;

		public int[] O;
	}
}
