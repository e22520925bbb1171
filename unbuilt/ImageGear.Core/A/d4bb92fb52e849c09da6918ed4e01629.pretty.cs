/*
 * Holds one row as short samples for a byte target array, with a buffer sized exactly to
 * channelCount × width. L widens target bytes into the buffer and K narrows them back, or the
 * converter's D and C convert when one was given. The converter's pixel count is the buffer length
 * divided by the channel count.
 */
using ImageGear.Core;
using ImageGear.Processing;

namespace A
{
	internal sealed class UI : LI
	{
		public UI(int channelCount)
		{
			this.channelCount = channelCount;
		}

		public UI(FR converter)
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

		/// <summary>
		/// Reuses the buffer when it already has the row's length, and allocates a new one
		/// otherwise.
		/// </summary>
		public override void J(ImGearArrayRef target, int width)
		{
			if (this.buffer == null || this.channelCount * width != this.buffer.Length)
			{
				this.buffer = new short[this.channelCount * width];
			}
			this.target = target;
		}

		public override void K()
		{
			byte[] content = (byte[])this.target.Content;
			int offset = this.target.Offset;
			int index = 0;
			if (this.converter != null)
			{
				// With 4 channels and a 40-sample buffer, the converter is asked for 10 pixels.
				this.converter.C(this.buffer, index, content, offset, this.buffer.Length / this.channelCount);
				return;
			}
			int count = this.buffer.Length;
			while (count-- != 0)
			{
				// The cast keeps the low 8 bits, so 300 becomes 44 and -1 becomes 255.
				content[offset++] = (byte)this.buffer[index++];
			}
		}

		public override void L()
		{
			byte[] content = (byte[])this.target.Content;
			int offset = this.target.Offset;
			int index = 0;
			int count = this.buffer.Length;
			if (this.converter != null)
			{
				this.converter.D(this.buffer, index, content, offset, this.buffer.Length / this.channelCount);
				return;
			}
			while (count-- != 0)
			{
				// Bytes widen without sign, so the buffer then holds values from 0 to 255.
				this.buffer[index++] = content[offset++];
			}
		}

		private ImGearArrayRef target;

		private short[] buffer;

		private int channelCount;

		private FR converter;
	}
}
