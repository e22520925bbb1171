/*
 * MI over a short array, with the values handled as unsigned 16-bit.
 */
namespace A {
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using ImageGear.Core;
	
	internal sealed class OI : MI {
		private short[] data = new short[0];
	
		public OI () {
		}
	
		public override ImGearArrayRef B {
			get {
				return new ImGearArrayRef(data);
			}
		}
	
		[System.Runtime.CompilerServices.IndexerName("C")]
		public override uint this[int index] {
			get {
				// Going through ushort reads 0xFFFF as 65535 rather than a sign-extended negative.
				return (ushort) this.data[index];
			}
			set {
				// Only the low 16 bits survive: 70000 is stored as 4464 and reads back as 4464.
				this.data[index] = (short) (ushort) value;
			}
		}
	
		public override int D {
			get {
				return data.Length;
			}
			// A changed length allocates a fresh zeroed array and discards the contents. An equal
			// length keeps them.
			set {
				if (data.Length == value)
					return ;
				data = new short[value];
			}
		}
	
		public override void E (int offset, int count, uint value) {
			UAB.O(this.data, offset, count, (short) (ushort) value);
		}
	}
}
