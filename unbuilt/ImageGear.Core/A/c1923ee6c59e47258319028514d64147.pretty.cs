/*
 * Holds one row as int samples for a byte target array. J binds the target and sizes the buffer to
 * exactly channelCount × width, so the buffer length stands for the row and no width is kept. L
 * widens target bytes into the buffer and K narrows them back, unless a converter does both.
 */
using ImageGear.Core;
using ImageGear.Processing;

namespace A
{
	internal sealed class VI : LI
	{
		public VI(int channelCount)
		{
			this.channelCount = channelCount;
		}

		public VI(FR converter)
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
		/// Reuses the buffer when it already matches the row size.
		/// </summary>
		public override void J(ImGearArrayRef target, int width)
		{
			if (this.buffer == null || this.channelCount * width != this.buffer.Length)
			{
				this.buffer = new int[this.channelCount * width];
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
				// The pixel count is recovered from the buffer: 30 samples over 3 channels give 10
				// pixels, exactly, because J sized the buffer as a multiple of channelCount.
				this.converter.C(this.buffer, index, content, offset, this.buffer.Length / this.channelCount);
				return;
			}
			int count = this.buffer.Length;
			while (count-- != 0)
			{
				// Only the low 8 bits survive, so 300 is written as 44.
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
				int rowCount = this.buffer.Length / this.channelCount;
				this.converter.D(this.buffer, index, content, offset, rowCount);
				return;
			}
			while (count-- != 0)
			{
				// Bytes widen without sign, so the buffer then holds values from 0 to 255.
				this.buffer[index++] = content[offset++];
			}
		}

		private ImGearArrayRef target;

		private int[] buffer;

		private int channelCount;

		private FR converter;
	}
}
