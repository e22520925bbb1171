/*
 * MI over an int array, with each element's bits passed through unchanged as a uint.
 */
namespace A {
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using ImageGear.Core;
	
	internal sealed class PI : MI {
		private int[] data = new int[0];
	
		public PI () {
		}
	
		public override ImGearArrayRef B {
			get {
				return new ImGearArrayRef(data);
			}
		}
	
		[System.Runtime.CompilerServices.IndexerName("C")]
		public override uint this[int index] {
			get {
				return (uint) this.data[index];
			}
			set {
				// In the default unchecked context, 4294967295 is stored as -1 and reads back as
				// 4294967295.
				this.data[index] = (int) value;
			}
		}
	
		public override int D {
			get {
				return data.Length;
			}
			// Reallocation happens only when the length changes, and the new array starts zeroed.
			set {
				if (data.Length == value)
					return ;
				data = new int[value];
			}
		}
	
		public override void E (int offset, int count, uint value) {
			UAB.O(this.data, offset, count, (int) value);
		}
	}
}
