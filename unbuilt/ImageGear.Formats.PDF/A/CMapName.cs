/*
 * Holds a single CMap name string, set once by the constructor.
 */
using ImageGear.Formats.PDF;


namespace A {
	internal class CMapName {
		internal string Value;

		/**
		 * constructor.
		 * @param nameValue The value of the name.
		 */
		internal CMapName(string nameValue)
		{
			this.Value = nameValue;
		}
	}
}
