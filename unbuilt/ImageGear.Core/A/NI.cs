/*
 * MI over a byte array, with the values handled as unsigned bytes.
 */
namespace A {
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using ImageGear.Core;
	
	internal sealed class NI : MI {
		private byte[] data = new byte[0];
	
		public NI () {
		}
	
		public override ImGearArrayRef B {
			get {
				return new ImGearArrayRef(data);
			}
		}
	
		[System.Runtime.CompilerServices.IndexerName("C")]
		public override uint this[int index] {
			get {
				return this.data[index];
			}
			set {
				// Only the low 8 bits are kept: 300 is stored as 44.
				this.data[index] = (byte) value;
			}
		}
	
		public override int D {
			get {
				return data.Length;
			}
			set {
				// A new length allocates a fresh zeroed array and drops the old contents. Setting
				// the current length keeps the data.
				if (data.Length == value)
					return ;
				data = new byte[value];
			}
		}
	
		/// <summary>
		/// The fill value is truncated to a byte before UAB.O writes count elements from offset.
		/// </summary>
		public override void E (int offset, int count, uint value) {
			UAB.O(this.data, offset, count, (byte) value);
		}
	}
}
