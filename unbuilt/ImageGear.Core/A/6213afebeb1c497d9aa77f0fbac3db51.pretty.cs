/*
 * Reads and writes interleaved 16-bit samples in a short array, one pixel of L.Length channels per
 * call, advancing the shared position M from the offset P stores in D.
 */
using System;

namespace A
{
	internal class HJ : FJ
	{
		public HJ(int[] bitCounts) : base(bitCounts)
		{
		}

		public override void P(object data, int offset, int width)
		{
			this.buffer = (short[])data;
			this.M = (this.D = offset);
		}

		public override void Q()
		{
		}

		public override uint[] R()
		{
			for (int index = 0; index < this.L.Length; index++)
			{
				// The ushort cast keeps samples unsigned, so a stored -1 reads as 65535.
				this.L[index] = (uint)((ushort)this.buffer[M++]);
			}
			return this.L;
		}

		public override uint[] R(int pixel)
		{
			// Samples are interleaved, so 3 channels from offset 10 put pixel 4 at 10 + 4 × 3 =
			// 22.
			this.M = this.D + pixel * this.L.Length;
			for (int index = 0; index < this.L.Length; index++)
			{
				this.L[index] = (uint)((ushort)this.buffer[M++]);
			}
			return this.L;
		}

		public override void S()
		{
			for (int index = 0; index < this.L.Length; index++)
			{
				// The clamp to N happens in long before narrowing to short, so 65535 is stored as
				// the bits of -1 and R reads it back as 65535.
				this.buffer[M++] = (short)Math.Min((long)this.L[index], (long)this.N[index]);
			}
		}

		public override void S(uint[] values)
		{
			for (int index = 0; index < this.L.Length; index++)
			{
				this.buffer[M++] = (short)Math.Min((long)values[index], (long)this.N[index]);
			}
		}

		private short[] buffer;

		protected int D;
	}
}
