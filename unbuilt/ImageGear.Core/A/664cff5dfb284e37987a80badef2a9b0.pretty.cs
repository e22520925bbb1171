/*
 * Holds one row as short samples between a caller and a short target array. J binds the target and
 * sizes the buffer, and it must run before L or K. L fills the buffer from the target and K writes
 * it back, either as a plain copy or through the converter's D and C.
 */
using System;
using ImageGear.Core;

namespace A
{
	internal sealed class YI : LI
	{
		public YI(int channelCount)
		{
			this.channelCount = channelCount;
		}

		public YI(FR converter)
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
			if (this.buffer == null || this.channelCount * width > this.buffer.Length)
			{
				this.buffer = new short[this.channelCount * width];
			}
			this.target = target;
			this.rowWidth = width;
		}

		public override void K()
		{
			if (this.converter != null)
			{
				// The converter receives the row width in pixels, and its B gave the channel
				// count.
				this.converter.C(this.buffer, 0, (short[])this.target.Content, this.target.Offset, this.rowWidth);
				return;
			}
			// Copies the current row's samples, so the target must hold that many samples from its
			// offset.
			Array.Copy(this.buffer, 0, this.target.Content, this.target.Offset, this.channelCount * this.rowWidth);
		}

		public override void L()
		{
			if (this.converter != null)
			{
				this.converter.D(this.buffer, 0, (short[])this.target.Content, this.target.Offset, this.rowWidth);
				return;
			}
			Array.Copy(this.target.Content, this.target.Offset, this.buffer, 0, this.channelCount * this.rowWidth);
		}

		private ImGearArrayRef target;

		private short[] buffer;

		private int channelCount;

		private int rowWidth;

		private FR converter;
	}
}
