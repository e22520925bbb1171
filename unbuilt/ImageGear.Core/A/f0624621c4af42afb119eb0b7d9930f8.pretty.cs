/*
 * Reads and writes interleaved 8-bit samples in a byte array for FJ, one pixel of L.Length
 * channels per call, starting from the offset P stores in D and advancing M.
 */
using System;

namespace A
{
	internal class GJ : FJ
	{
		public GJ(int[] bitCounts) : base(bitCounts)
		{
		}

		public override void P(object data, int offset, int width)
		{
			this.buffer = (byte[])data;
			this.M = (this.D = offset);
		}

		public override void Q()
		{
		}

		public override uint[] R()
		{
			for (int index = 0; index < this.L.Length; index++)
			{
				// Bytes widen without sign, so samples read as 0 to 255.
				this.L[index] = (uint)this.buffer[M++];
			}
			return this.L;
		}

		public override uint[] R(int pixel)
		{
			// Pixel n begins n × L.Length bytes after D, so 4 channels from offset 8 put pixel 3
			// at 20.
			this.M = this.D + pixel * this.L.Length;
			for (int index = 0; index < this.L.Length; index++)
			{
				this.L[index] = (uint)this.buffer[M++];
			}
			return this.L;
		}

		public override void S()
		{
			for (int index = 0; index < this.L.Length; index++)
			{
				// The value is clamped to N before it is cut to 8 bits, so 260 saturates at
				// N.
				this.buffer[M++] = (byte)Math.Min((uint)this.L[index], this.N[index]);
			}
		}

		public override void S(uint[] values)
		{
			for (int index = 0; index < this.L.Length; index++)
			{
				this.buffer[M++] = (byte)Math.Min((uint)values[index], this.N[index]);
			}
		}

		private byte[] buffer;

		protected int D;
	}
}
