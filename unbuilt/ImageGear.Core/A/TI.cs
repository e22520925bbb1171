/*
 * Stages a row of byte elements. J sizes the buffer to elementsPerPixel * width and records the
 * target. K writes the staged row into the target and L loads the target back into the buffer,
 * through FR when one was given or by plain copy otherwise.
 */
namespace A {
	using System;
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using ImageGear.Core;
	
	internal sealed class TI : LI {
		private ImGearArrayRef target;
		private byte[] buffer;
		private int elementsPerPixel;// bytes per pixel
		private int width;// pixels in the staged row
		private FR converter;
	
		public TI (int count) {
			elementsPerPixel = count;
		}
	
		public TI (FR converter) {
			// With an FR, the elements per pixel come from its B.
			elementsPerPixel = (this.converter = converter).B;
		}
	
		public override ImGearArrayRef I {
			get {
				return new ImGearArrayRef(buffer);
			}
		}
	
		public override void J (ImGearArrayRef data, int width) {
			if (buffer == null || elementsPerPixel * width > buffer.Length)
				buffer = new byte[elementsPerPixel * width];
			target = data;
			this.width = width;
		}
	
		public override void K () {
			// The converter gets a pixel count: the staged row width, for example 12 bytes /
			// 3 = 4.
			if (converter != null)
				converter.C(buffer, 0, (byte[]) target.Content, target.Offset, width);
			else
				Array.Copy(buffer, 0, target.Content, target.Offset, elementsPerPixel * width);
		}
	
		/// <summary>
		/// Reverse direction of K: target to buffer, through converter.D or a copy of
		/// elementsPerPixel * width bytes.
		/// </summary>
		public override void L () {
			if (converter != null)
				converter.D(buffer, 0, (byte[]) target.Content, target.Offset, width);
			else
				Array.Copy((byte[]) target.Content, target.Offset, buffer, 0, elementsPerPixel * width);
		}
	}
}
