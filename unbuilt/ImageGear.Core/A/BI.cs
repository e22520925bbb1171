namespace A {
	using System.Resources;
	
	using ImageGear.Core;
	
	internal abstract class BI {
		public KI A;
	
		public abstract void F (int row);
	
		public abstract void G ();
	
		protected BI () {}
	
		public static BI H (ImGearDIB dib) {
			if (dib is NBB)
				return new CI((NBB) dib);
			return new EI((OBB) dib);
		}
	
		public static BI I (ImGearDIB dib) {
			if (dib is NBB)
				return new DI((NBB) dib);
			return new EI((OBB) dib);
		}
	
		public static BI J (ImGearDIB dib, int channel) {
			if (dib is NBB)
				return new CI((NBB) dib);
			return new EI((OBB) dib, channel);
		}
	
		public static BI K (ImGearDIB dib, int channel) {
			if (dib is NBB)
				return new DI((NBB) dib);
			return new EI((OBB) dib, channel);
		}
	}
}
