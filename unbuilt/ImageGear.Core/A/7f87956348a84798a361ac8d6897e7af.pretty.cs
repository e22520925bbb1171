/*
 * Reads and writes interleaved 32-bit samples in an int array, one pixel of L.Length channels per
 * call, advancing the shared position M from the offset P records.
 */
using System;

namespace A
{
	internal class IJ : FJ
	{
		public IJ(int[] bitCounts) : base(bitCounts)
		{
		}

		public override void P(object data, int offset, int width)
		{
			this.buffer = (int[])data;
			this.M = (this.startOffset = offset);
		}

		public override void Q()
		{
		}

		public override uint[] R()
		{
			for (int index = 0; index < this.L.Length; index++)
			{
				// The int bits are reinterpreted as uint, so a stored -1 reads as 4294967295.
				this.L[index] = (uint)this.buffer[M++];
			}
			return this.L;
		}

		public override uint[] R(int pixel)
		{
			// Pixel n starts n × L.Length samples past the row offset, so 2 channels from offset 0
			// put pixel 5 at 10.
			this.M = this.startOffset + pixel * this.L.Length;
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
				// Each written sample is limited to that channel's N before it is stored.
				this.buffer[M++] = (int)Math.Min((long)(int)this.L[index], (long)this.N[index]);
			}
		}

		public override void S(uint[] values)
		{
			for (int index = 0; index < this.L.Length; index++)
			{
				this.buffer[M++] = (int)Math.Min((long)(int)values[index], (long)this.N[index]);
			}
		}

		private int[] buffer;

		private int startOffset;
	}
}
