/*
 * Holds mutable format state. Format starts at -1 and the other fields start at their defaults.
 */
using ImageGear.Core;

namespace A
{
	internal class FormatState
	{
		public int Index;
		public int[] Values;
		public int Count;
		public ZY Data;
		public bool HasData;
		public int Format;
		public int Mode;

    public FormatState(){
      Format = -1;
    }
  }
}
