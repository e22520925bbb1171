/*
 * Holds one row as byte samples for an int target array. J binds the target and keeps a buffer of
 * at least channelCount × width bytes. L narrows the target's ints into the buffer and K widens
 * them back, or the converter's D and C do this work when one was given.
 */
using ImageGear.Core;

namespace A
{
	internal sealed class BJ : LI
	{
		public BJ(int channelCount)
		{
			this.channelCount = channelCount;
		}

		public BJ(FR converter)
		{
			this.channelCount = (this.converter = converter).B;
		}

		public override ImGearArrayRef I
		{
			get
			{
				return new ImGearArrayRef(this.buffer);
			}
		}

		public override void J(ImGearArrayRef target, int width)
		{
			// The buffer only grows, so one sized for a wider row is kept, and K and L work from
			// the stored width rather than the buffer length.
			if (this.buffer == null || this.channelCount * width > this.buffer.Length)
			{
				this.buffer = new byte[this.channelCount * width];
			}
			this.target = target;
			this.width = width;
		}

		public override void K()
		{
			int[] content = (int[])this.target.Content;
			int offset = this.target.Offset;
			int index = 0;
			if (this.converter != null)
			{
				// Passes a pixel count (the row width), not a sample count.
				this.converter.C(this.buffer, index, content, offset, this.width);
				return;
			}
			int count = this.channelCount * this.width;
			while (count-- != 0)
			{
				// Each byte widens to an int in the range 0 to 255.
				content[offset++] = (int)this.buffer[index++];
			}
		}

		public override void L()
		{
			int[] content = (int[])this.target.Content;
			int offset = this.target.Offset;
			int index = 0;
			int count = this.channelCount * this.width;
			if (this.converter != null)
			{
				this.converter.D(this.buffer, index, content, offset, this.width);
				return;
			}
			while (count-- != 0)
			{
				// The cast keeps the low 8 bits, so 300 becomes 44.
				this.buffer[index++] = (byte)content[offset++];
			}
		}

		private ImGearArrayRef target;

		private byte[] buffer;

		private int channelCount;

		private FR converter;

		private int width;
	}
}
