/*
 * Base for pixel accessors. L holds one value per channel and M is the position each subclass
 * keeps. P binds a buffer, R reads into L, S writes L or the given values, and Q is called after a
 * row has been written.
 */
namespace A {
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using ImageGear.Core;
	
	internal abstract class KI {
		public uint[] L;
		protected int M;
	
		public abstract void P (object buffer, int offset, int width);
	
		public abstract void Q ();
	
		public abstract uint[] R ();
	
		public abstract uint[] R (int index);
	
		public abstract void S ();
	
		public abstract void S (uint[] values);
	
		protected KI (int channelCount) {
			L = new uint[channelCount];
		}
	
		/// <summary>
		/// Unpacks the array reference into its Content and Offset.
		/// </summary>
		public virtual void P (ImGearArrayRef data, int width) {
			P(data.Content, data.Offset, width);
		}
	}
}
